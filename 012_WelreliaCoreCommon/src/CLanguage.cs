/*
 * Holds a table of bilingual message texts keyed by string IDs such as "1601" or "10005". Each ID
 * maps to a CLanguageItem holding a German text under key "0" and an English text under key "1".
 * The constructor fills the table through Class_Initialize, which creates the dictionary before
 * its Add calls, since Add and Exists both read mCol. The Language property stores a selected
 * language number, but nothing in this class reads it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Welrelia.Core.Common
{
    class CLanguage
    {        
        /// <summary>
        /// Created in Class_Initialize; its keys are the message IDs passed to Add, each present
        /// once.
        /// </summary>
        private Dictionary<string, CLanguageItem> mCol;
        /// <summary>
        /// Backing value for Language; the setter stores any int without a range check.
        /// </summary>
        private int m_CurLanguage;
        public int Language 
        {
            get
            {
                return m_CurLanguage;
            }
            set
            {
                m_CurLanguage = value;        
            }
        }

        /// <summary>
        /// Adds or extends the entry for ID. An existing item is looked up and reused, because
        /// adding a second dictionary key would make Dictionary.Add throw ArgumentException. Either
        /// way both texts are then passed to AddLang under "0" and "1", so a repeated ID hands its
        /// new texts to the same item.
        /// </summary>
        private void Add(String ID, String German, String English)
        {
            CLanguageItem TempItem = null;

            if (Exists(ID))
            {
                TempItem = mCol[ID];
            }
            else
            {
                TempItem = new CLanguageItem();
                TempItem.ID = ID;
                mCol.Add(ID, TempItem);
            }

            TempItem.AddLang("0", German);
            TempItem.AddLang("1", English);
        }
         
        /// <summary>
        /// Builds the table and must run before any other member touches mCol. Texts are stored
        /// exactly as written, including their embedded marker sequences and punctuation.
        /// </summary>
        private void Class_Initialize()
        {
            mCol = new Dictionary<string, CLanguageItem>();

            // Each call pairs one ID with its German text and then its English text, in that
            // argument order, so the English text ends up under key "1".
            Add("1601", "Bitte geben Sie den Pfad für die |1-Quelldateien an.", "Please specify the path for the |1-source files.");
            Add("1701", "Bitte geben Sie ein Zielverzeichnis ein oder wählen Sie eins aus.", "Please specify the destination directory or select one.");
            Add("1801", "Das Zielverzeichnis:", "The destination directory");
            Add("1901", "existiert nicht. Soll dieses Verzeichnis erstellt werden?", "doesn't exist. Should this directory be created?");
            Add("2001", "Verzeichnis wechseln", "Change directory");
            Add("2011", "Installieren von", "Installing of");
            Add("2021", "Das Verzeichnis existiert nicht!", "The directory doesn't exist.");
            Add("2031", "Das angegebene Verzeichnis:", "The specified directory:");
            Add("2041", "ist ung?ltig, unvollst?ndig oder schreibgesch?tzt. Bitte geben Sie einen vollst?ndigen Pfad mit Laufwerkbuchstaben an, zum Beispiel 'C:\\\\Anwendungen'.", "is invalid, incomplete or write protected. Please specify a complete path with drive letter, e.g. 'C:\\\\Applications'.");
            Add("2051", "Netzwerkpfad '|1' kann nicht gelesen werden", "Network path '|1' can not be read");
            Add("2061", "Kein Lesen m?glich von Laufwerk ", "No reading possible from drive ");
            Add("2071", "Bitte stellen Sie sicher, da? der Pfad richtig ist und da? Sie die n?tigen Zugriffsrechte haben.", "Please check validity of the specified path and ensure that you own the necessary access rights.");
            Add("2081", "Stellen Sie sicher, da? die Disketten?ffnung geschlossen ist, da? die Diskette formatiert ist und da? sie nicht besch?digt ist.", "Please ensure that the diskdrive is closed and the disk is formatted and not damaged.");
            Add("2091", "Der Parameter '|1' existiert nicht in der Datei '|2'!", "The parameter '|1' doesn't exisits in file '|2'!");
            Add("2101", "Die Sektion '|1' existiert nicht in der Datei '|2'!", "The section '|1' doesn't exisits in file '|2'!");

            Add("10001", "Fehler", "Error");
            Add("10002", "Fehler ", "Error ");
            Add("10003", ". Bitte informieren Sie den Hersteller!", ". Please contact the manufacturer!");
            Add("10004", "Datentyp wird nicht unterst?tzt!", "The datatype is not supported!");
            Add("10005", "?berlauf", "Overflow");
            Add("10006", "Die Datei |a|1|a konnte nicht gefunden werden!", "The file |a|1|a could not be found!");
            Add("10007", "Der Ordner |a|1|a konnte nicht gefunden werden!", "The folder |a|1|a could not be found!");
            Add("10008", " ist keine Datei.", " is not a file.");
            Add("10009", "Die Datei ", "The file ");
            Add("10010", " ist schreibgesch?tzt.", " is write protected.");
            Add("10011", "Bitte geben Sie einen numerischen Wert ein!", "Please insert a numerical value!");
            Add("10012", "Eigenschaft wird nicht unterst?tzt!", "Property is not supported");
            Add("10013", "Der Datentyp der Variable |aV|a wird nicht unterst?tzt.", "The datatype of the variable |aV|a is not supported.");
            Add("10014", "|aV|a ist kein Array!", "|aV|a isn't an array!");
            Add("10015", "|n|nHinweis: ?ndern Sie den Datentyp in |aVariant/x|a wobei f?r |ax|a die Datentypen |aByte|a, |aInteger|a, |aLong|a, |aSingle|a und |aDouble|a verwendet werden k?nnen!", "|n|nInformation: Change the Datatype to |aVariant/x|a, with |aByte|a, |aInteger|a, |aLong|a, |aSingle|a or |aDouble|a as datatype for |ax|a.");
        }

        public CLanguage()
        {
            Class_Initialize();
        }

        /// <summary>
        /// Key check used by Add to choose between reusing an item and creating one.
        /// </summary>
        private bool Exists(string ID)
        {
            return mCol.ContainsKey(ID);
        }
    }
}
