/*
 * Holds the twelve locations the generator works with: the output directory, the menu file, and
 * the files or directories for texts, communication objects, picture mapping, bitmaps, scenarios,
 * global data, channels, timing, alarms and used languages. One constructor reads them from
 * attributes of an XML node and the other takes them as arguments. The setters are private, so an
 * instance does not change after construction.
 */
using System.Linq;
using System.Xml;

namespace IconConverter
{
    /// <summary>
    /// Class for RoomControllerPath elements from XML CFG file.
    /// </summary>
    public class RoomControllerPath
    {
        /// <summary>
        /// Path of generated files
        /// </summary>
        public string Output            { get; private set; }

        /// <summary>
        /// Name of XML menu file 
        /// </summary>
        public string Menues            { get; private set; }

        /// <summary>
        /// Path of XML language files
        /// </summary>
        public string Texts             { get; private set; }

        /// <summary>
        /// Path of XML ComObj file
        /// </summary>
        public string ComObjs           { get; private set; }

        /// <summary>
        /// Path of XML Picture Mapping file
        /// </summary>
        public string PictureMapping    { get; private set; }

        /// <summary>
        /// Path of BMP pictures generated on windows machine
        /// </summary>
        public string Bitmaps           { get; private set; }

        /// <summary>
        /// Path of XML scenario file
        /// </summary>
        public string Szenarios         { get; private set; }

        /// <summary>
        /// Path of XML global data file
        /// </summary>
        public string GlobalData        { get; private set; }

        /// <summary>
        /// Path of XML channels data file
        /// </summary>
        public string Channels          { get; private set; }

        /// <summary>
        /// Path of XML timing data file
        /// </summary>
        public string Timing            { get; private set; }

        /// <summary>
        /// Path of XML alarms data file
        /// </summary>
        public string Alarms            { get; private set; }

        /// <summary>
        /// Used languages of XML used languages file
        /// </summary>
        public string UsedLanguages     { get; private set; }


        /// <summary>
        /// Constructor: Get xml node which has to have the attributes of the public atributes with the same as the following property name
        /// + RoomControllerConfig/Path
        /// </summary>
        /// <param name="node">a xml node</param>
        public RoomControllerPath(XmlNode node)
        {
            // Every attribute must be present: the attribute indexer returns null for a missing
            // name, and reading Value on that throws NullReferenceException, so no instance is
            // built. An empty attribute simply gives an empty string.
            this.Output         = node.Attributes["Output"].Value;
            // XML attribute names are matched case-sensitively and must be spelled exactly as
            // written here, including Menues and Szenarios.
            this.Menues         = node.Attributes["Menues"].Value;
            this.Texts          = node.Attributes["Texts"].Value;  
            this.ComObjs        = node.Attributes["ComObjs"].Value;
            this.PictureMapping = node.Attributes["PictureMapping"].Value;
            this.Bitmaps        = node.Attributes["Bitmaps"].Value;
            this.Szenarios      = node.Attributes["Szenarios"].Value;
            this.GlobalData     = node.Attributes["GlobalData"].Value;
            this.Channels       = node.Attributes["Channels"].Value;
            // The XML attribute behind the Timing property is named Timings.
            this.Timing         = node.Attributes["Timings"].Value;
            this.Alarms         = node.Attributes["Alarms"].Value;
            // UsedLanguages keeps the attribute's raw text with no parsing.
            this.UsedLanguages  = node.Attributes["UsedLanguages"].Value;
        }

        /// <summary>
        /// Constructor: Create an instance from single values. The Input- and Output-Path can't be related.
        /// </summary>
        /// <param name="outputDirectory"></param>
        /// <param name="menuFile"></param>
        /// <param name="textPath"></param>
        /// <param name="comObjPath"></param>
        /// <param name="picturePath"></param>
        /// <param name="bitmapPath"></param>
        /// <param name="szenarioFile"></param>
        /// <param name="globalDataPath"></param>
        /// <param name="channels"></param>
        /// <param name="timing"></param>
        /// <param name="alarms"></param>
        /// <param name="usedLanguages"></param>
        public RoomControllerPath(string outputDirectory, string menuFile, 
            string textPath, string comObjPath, string picturePath, string bitmapPath,
            string szenarioFile, string globalDataPath, string channels, string timing, string alarms, string usedLanguages)
        {

            // Values are stored as passed, without null checks or path normalisation, so relative
            // and absolute paths are kept as given.
            this.Output = outputDirectory;
            this.Menues = menuFile;
            this.Texts = textPath;
            this.ComObjs = comObjPath;
            this.PictureMapping = picturePath;
            this.Bitmaps = bitmapPath;
            this.Szenarios = szenarioFile;
            this.GlobalData = globalDataPath;
            this.Channels = channels;
            this.Timing = timing;
            this.Alarms = alarms;
            this.UsedLanguages = usedLanguages;
        }
    }
}
