using Microsoft.VisualBasic.CompilerServices;

namespace Welrelia.Core.Common
{
public class ewCommon
{

    public string Anfue()
    {
        return Anfue("");
    }

    public string Anfue(string StringNotInQuotationMarks)
    {
        return "\"" + StringNotInQuotationMarks + "\"";
    }

    public int GetNumbersFromStringCol(string str, ewCollection colNumbers)
    {
        int lngPos = 0;
        int lngLength = 0;
        string strCurrentChar = "";
        string strCurrentNumber = "";
        string strNextChar = "";

        lngLength = Microsoft.VisualBasic.Strings.Len(str);
        for (lngPos = 1; lngPos <= lngLength; lngPos++)
        {
            strCurrentChar = str.Substring(lngPos - 1, 1);
            if (lngPos <= lngLength - 1)
            {
                strNextChar = str.Substring(lngPos + 1 - 1, 1);
            }
            else
            {
                strNextChar = "";
            }
            
            if (Microsoft.VisualBasic.Information.IsNumeric(strCurrentChar))
            {
                strCurrentNumber = strCurrentNumber + strCurrentChar;
            }
            else if (strCurrentChar == "-" & Microsoft.VisualBasic.Information.IsNumeric(strNextChar))
            {
                strCurrentNumber = strCurrentNumber + strCurrentChar;
            }
            else if (strCurrentNumber != "")
            {
                colNumbers.Add(strCurrentNumber, strCurrentNumber);
                strCurrentNumber = "";
            }
            else
            {
                strCurrentNumber = "";
            }
        }
        if (strCurrentNumber != "") colNumbers.Add(strCurrentNumber, strCurrentNumber);
        return colNumbers.Count;
    }

    /// <summary>
    /// Gibt <code>s</code> ohne führende Tabs und Spaces zurück.
    /// </summary>
    public static string ewTrimL(string s)
    {

        if (s == null) return "";
        
        string strRetVal = "";
        int lngPos = 0;
        lngPos = 1;
        for (; lngPos <= Microsoft.VisualBasic.Strings.Len(s); lngPos++)
        {
            if (!(s.Substring(lngPos - 1, 1) == "\t") && !(s.Substring(lngPos - 1, 1) == " "))
            {
                break;
            }
        }
        if (1 < lngPos & lngPos <= Microsoft.VisualBasic.Strings.Len(s) | lngPos > Microsoft.VisualBasic.Strings.Len(s))
        {
            strRetVal = s.Substring(lngPos - 1);
        }
        else
        {
            strRetVal = s;
        }

        return strRetVal;
    }

    /// <summary>
    /// Gibt <code>s</code> ohne folgende Tabs und Spaces zurück.
    /// </summary>
    public static string ewTrimR(string s)
    {
        if (s == null) return "";
        string strRetVal = "";
        int lngPos = 0;
        lngPos = Microsoft.VisualBasic.Strings.Len(s);
        for (; lngPos >= 1; lngPos--)
        {
            if (!(s.Substring(lngPos - 1, 1) == "\t") && !(s.Substring(lngPos - 1, 1) == " "))
            {
                break;
            }
        }
        if (1 <= lngPos & lngPos < Microsoft.VisualBasic.Strings.Len(s) | lngPos == 0)
        {
            strRetVal = s.Substring(0, lngPos);
        }
        else
        {
            strRetVal = s;
        }

        return strRetVal;
    }

    /// <summary>
    /// Gibt <code>s</code> ohne führende oder folgende Tabs und Spaces zurück.
    /// </summary>
    public static string ewTrim(string s)
    {
        string strRetVal = "";

        strRetVal = ewTrimR(s);
        strRetVal = ewTrimL(strRetVal);

        return strRetVal;
    }

    public static string ewReplace(string Expression, string Find, string ReplaceStr, int Start, int Count, Microsoft.VisualBasic.CompareMethod Compare, bool bolMatchHoleWordOnly)
    {
        return ewReplace(Expression, Find, ReplaceStr, Start, Count, Compare, bolMatchHoleWordOnly, "");
    }

    public static string ewReplace(string Expression, string Find, string ReplaceStr, int Start, int Count, Microsoft.VisualBasic.CompareMethod Compare)
    {
        return ewReplace(Expression, Find, ReplaceStr, Start, Count, Compare, false, "");
    }

    public static string ewReplace(string Expression, string Find, string ReplaceStr, int Start, int Count)
    {
        return ewReplace(Expression, Find, ReplaceStr, Start, Count, Microsoft.VisualBasic.CompareMethod.Text, false, "");
    }

    public static string ewReplace(string Expression, string Find, string ReplaceStr, int Start)
    {
        return ewReplace(Expression, Find, ReplaceStr, Start, -1, Microsoft.VisualBasic.CompareMethod.Text, false, "");
    }

    public static string ewReplace(string Expression, string Find, string ReplaceStr)
    {
        return ewReplace(Expression, Find, ReplaceStr, 1, -1, Microsoft.VisualBasic.CompareMethod.Text, false, "");
    }

    public static string ewReplace(string Expression, string Find, string ReplaceStr, int Start, int Count, Microsoft.VisualBasic.CompareMethod Compare, bool bolMatchHoleWordOnly, string WordSeparators)
    {
        string strRetVal = "";
        
        int lngPos = 0;

        int lngFindLength = 0;
        int lngExprLength = 0;

        int lngNextPos = 0;

        int Index = 0;
        string strSeps = "";

        lngNextPos = 1;
        lngFindLength = Microsoft.VisualBasic.Strings.Len(Find);
        lngExprLength = Microsoft.VisualBasic.Strings.Len(Expression);
        lngPos = Start;
        
        if (lngFindLength == 0) return Expression ?? "";
        
        if (WordSeparators != "")
        {
            strSeps = WordSeparators;
        }
        else
        {
            strSeps = "#,;.:!?& -+*/<>=[](){}\"\t\r\n";
        }

        do {
            lngPos = ewCommon.ewInStr(lngPos, Expression, Find, Compare, bolMatchHoleWordOnly, strSeps);
            if (lngPos <= 0) break;
            strRetVal = strRetVal + Expression.Substring(lngNextPos - 1, lngPos - lngNextPos);
            strRetVal = strRetVal + ReplaceStr;
            lngNextPos = lngPos + lngFindLength;
            lngPos = lngNextPos;
            Index = Index + 1;
        } while (!(Index >= Count & !(Count == -1)));
        
        Start = lngExprLength + 1;
        
        if (lngNextPos < Start)
        {
            strRetVal = strRetVal + Microsoft.VisualBasic.Strings.Mid(Expression, lngNextPos, Start + lngFindLength - lngNextPos - 1);
        }

        return strRetVal;
    }


    /// <summary>
    /// Gibt die erste Position des ersten Vorkommen des Strings <code>String2</code>
    /// innerhalb vom String <code>String1</code> an, ausgehend von der Position <code>Start</code>.
    /// </summary>
    /// <param name="Start">Startposition der Suche (1-basiert).</param>
    /// <param name="String1">Ist String2 null, wird Start als zu durchsuchender String und
    /// String1 als Suchstring verwendet.</param>
    /// <param name="bolMatchHoleWordOnly">
    /// Wenn True, muss diese Methode nur ganze Wörter finden.
    /// </param>
    public static int ewInStr(object Start, object String1, object String2, Microsoft.VisualBasic.CompareMethod Compare, bool bolMatchHoleWordOnly)
    {
        return ewInStr(Start, String1, String2, Compare, bolMatchHoleWordOnly, "");
    }

    /// <summary>
    /// Gibt die erste Position des ersten Vorkommen des Strings <code>String2</code>
    /// innerhalb vom String <code>String1</code> an, ausgehend von der Position <code>Start</code>.
    /// </summary>
    /// <param name="Start">Startposition der Suche (1-basiert).</param>
    /// <param name="String1">Ist String2 null, wird Start als zu durchsuchender String und
    /// String1 als Suchstring verwendet.</param>
    public static int ewInStr(object Start, object String1, object String2, Microsoft.VisualBasic.CompareMethod Compare)
    {
        return ewInStr(Start, String1, String2, Compare, false, "");
    }

    /// <summary>
    /// Gibt die erste Position des ersten Vorkommen des Strings <code>String2</code>
    /// innerhalb vom String <code>String1</code> an, ausgehend von der Position <code>Start</code>.
    /// </summary>
    /// <param name="Start">Startposition der Suche (1-basiert).</param>
    /// <param name="String1">Ist String2 null, wird Start als zu durchsuchender String und
    /// String1 als Suchstring verwendet.</param>
    public static int ewInStr(object Start, object String1, object String2)
    {
        return ewInStr(Start, String1, String2, Microsoft.VisualBasic.CompareMethod.Text, false, "");
    }

    /// <summary>
    /// Gibt die erste Position des ersten Vorkommen des Strings <code>String1</code>
    /// innerhalb vom String <code>Start</code> an.
    /// </summary>
    public static int ewInStr(object Start, object String1)
    {
        return ewInStr(Start, String1, null, Microsoft.VisualBasic.CompareMethod.Text, false, "");
    }

    /// <summary>
    /// Gibt die erste Position des ersten Vorkommen eines leeren Strings
    /// innerhalb vom String <code>Start</code> an.
    /// </summary>
    public static int ewInStr(object Start)
    {
        return ewInStr(Start, null, null, Microsoft.VisualBasic.CompareMethod.Text, false, "");
    }

    /// <summary>
    /// Gibt die erste Position des ersten Vorkommen eines leeren Strings
    /// innerhalb eines leeren Strings an.
    /// </summary>
    public static int ewInStr()
    {
        return ewInStr(null, null, null, Microsoft.VisualBasic.CompareMethod.Text, false, "");
    }

    /// <summary>
    /// Gibt die erste Position des ersten Vorkommen des Strings <code>String2</code>
    /// innerhalb vom String <code>String1</code> an, ausgehend von der Position <code>Start</code>.
    /// </summary>
    /// <param name="Start">Startposition der Suche (1-basiert).</param>
    /// <param name="String1">Ist String2 null, wird Start als zu durchsuchender String und
    /// String1 als Suchstring verwendet.</param>
    public static int ewInStr(object Start, object String1, object String2, Microsoft.VisualBasic.CompareMethod Compare, bool bolMatchHoleWordOnly, string WordSeparators)
    {
        int lngRetVal = 0;
        int lngPos = 0;
        int lngBegin = 0;
        int lngFindLength = 0;
        int lngArgLength = 0;

        bool bolMatch = false;
        string myWordSeparators = "";
        string strArg = "";
        string strFind = "";

        if (WordSeparators != "")
            myWordSeparators = WordSeparators;
        else
        {
            myWordSeparators = ",;.:!?& -+*/<>=[](){}\"\t\r\n";
        }

        if ((String2 == null))
        {
            strArg = VBCasts.CStr(Start);
            strFind = VBCasts.CStr(String1);
            lngBegin = 1;
        }
        else
        {
            strArg = VBCasts.CStr(String1);
            strFind = VBCasts.CStr(String2);
            lngBegin = VBCasts.CInt(Microsoft.VisualBasic.Conversion.Val(Start));
        }
        
        lngArgLength = Microsoft.VisualBasic.Strings.Len(strArg);
        lngFindLength = Microsoft.VisualBasic.Strings.Len(strFind);
        
        lngPos = Microsoft.VisualBasic.Strings.InStr(lngBegin, strArg, strFind, Compare);
        
        if ((lngPos > 0) & bolMatchHoleWordOnly)
        {
            do
            {
                if (lngPos > 1)
                {
                    if (Microsoft.VisualBasic.Strings.InStr(myWordSeparators, strArg.Substring(lngPos - 1 - 1, 1), Microsoft.VisualBasic.CompareMethod.Text) > 0)
                        bolMatch = true;
                    else
                        bolMatch = false;
                }
                else
                    bolMatch = true;
                
                if (bolMatch)
                {
                    if (lngPos + lngFindLength <= lngArgLength)
                    {
                        if (Microsoft.VisualBasic.Strings.InStr(myWordSeparators, strArg.Substring(lngPos + lngFindLength - 1, 1), Microsoft.VisualBasic.CompareMethod.Text) > 0)
                            bolMatch = true;
                        else
                            bolMatch = false;
                    }
                    else
                        bolMatch = true;
                }
                
                if (bolMatch) // Match : Word found : Done looking here!
                {
                    lngRetVal = lngPos;
                    break;
                }
                
                if (lngPos + lngFindLength >= lngArgLength) // Done looking : past end of string
                    break;
                
                lngPos = Microsoft.VisualBasic.Strings.InStr(lngPos + 1, strArg, strFind, Compare);
            } while (lngPos != 0);
        }
        else
        {
            lngRetVal = lngPos;
        }

        return lngRetVal;
    }
}

}
