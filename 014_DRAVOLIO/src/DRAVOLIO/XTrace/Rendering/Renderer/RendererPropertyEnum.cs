namespace DRAVOLIO.XTrace.Rendering.Renderer
{
    /// <summary>Names of the properties a <see cref="ReflectingRenderer.Factory"/> reads in Setup.</summary>
    public enum RendererPropertyEnum
    {
        Field_Access_Level,
        Property_Access_Level,
        Include_Static_Members,
        Emit_Base_Classes_Object_State,
        Include_Fields,
        Emit_Base_Classes_Up_To_Name,
        RenderingType_Mode
    }
}
