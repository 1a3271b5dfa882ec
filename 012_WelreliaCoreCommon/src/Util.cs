/*
 * Helpers that map ADODB field values and build SQL literal text by string concatenation.
 * ClearNull replaces a DBNull field value with a default chosen by the field's type. The SQL
 * methods format a date, a number or a string as the text of a literal.
 */
namespace Welrelia.Core.Common {
  #region usings
  using System;
  using System.Windows.Forms;
  using ADODB;
  using Microsoft.VisualBasic;
  using log4net;
  #endregion

  /// <summary>
  /// Helper methods for database field values and SQL literals.
  /// </summary>
  /// <threadsafety static="true" instance="false"/>
  internal class Util {
    #region Methods

    public object ClearNull(Field fldAct) {
      object ClearNull = null;

      try {
        // DBNull becomes false for booleans, a boxed int 0 for the listed number types (adDouble
        // included), and an empty string for date and character types. Any other type, such as
        // adBigInt, returns null.
        if (Information.IsDBNull(fldAct.Value)) {
          //Wenn der Wert uDBNull ist
          if (fldAct.Type == DataTypeEnum.adBoolean) {
            //Beim Boolean-Wert false einsetzen
            ClearNull = false;
          } else if (fldAct.Type == DataTypeEnum.adSmallInt || 
                    fldAct.Type == DataTypeEnum.adInteger || 
                    fldAct.Type == DataTypeEnum.adSingle || 
                    fldAct.Type == DataTypeEnum.adDouble || 
                    fldAct.Type == DataTypeEnum.adCurrency) {
            //Beim Zahlenwert 0 einsetzen
            ClearNull = 0;
          } else if (fldAct.Type == DataTypeEnum.adDate || fldAct.Type == DataTypeEnum.adChar || fldAct.Type == DataTypeEnum.adVarChar) {
            //Beim Char-Wert uEmptyStr einsetzen
            ClearNull = string.Empty;      
          }
        } else {
          //Sonst den Feldinhalt
          ClearNull = fldAct.Value;
        }
        return ClearNull;
      } catch (Exception excep) {
        // Any failure in this method, including reading the field, is rethrown wrapped with the
        // UtilClearNull code.
        throw new WelreliaException (CoreError.UtilClearNull, excep);
      }
    }

    //**************************************************************************
    public string SQLDate(DateTime actDate) {
      // Produces a #month/day/year# literal with unpadded numbers and any time part dropped.
      return "#" + DateAndTime.Month(actDate) + "/" + DateAndTime.Day(actDate) + "/" + DateAndTime.Year(actDate) + "#";
    }

    //**************************************************************************
    public string SQLDecimal(double dblValue) {
      // Replacing commas turns a decimal comma into a point, so 1,5 becomes 1.5. Any other comma
      // in the text is replaced by a point as well.
      return Casts.CStr(dblValue).Replace(",", ".");
    }

    //**************************************************************************
    public string SQLString(string strValue) {
      // Doubles each single quote, so it's becomes it''s. The caller still has to add the
      // surrounding quotes.
      return strValue.Replace("'", "''");
    }
    #endregion
  }
}
