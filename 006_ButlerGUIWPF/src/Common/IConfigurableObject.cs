/*
 * An object whose settings are mirrored into a configuration section: Init writes the object's
 * values into a newly loaded section, ReadSettings takes the section's values back, Section is the
 * section the object is known under.
 */
namespace Welrelia.Core.Common.Configuration
{
    public interface IConfigurableObject
    {
        void Init(CfgSection section);

        void ReadSettings();

        CfgSection Section { get; }
    }
}
