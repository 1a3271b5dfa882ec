/*
 * Converts a wildcard pattern into a regular expression anchored at both ends. '*' becomes '.*'
 * and '?' becomes '.'. A backslash escapes the next character, and every other character is
 * escaped as a literal.
 */
namespace Welrelia.Core.Common {
  #region usings
  using System.Text;
  using System.Windows.Forms;
  using ADODB;
  using Microsoft.VisualBasic;
  using System.Diagnostics.CodeAnalysis;
  using Welrelia.Core.Common.Threading;
  #endregion  

  /// <summary>
  /// Wildcard implements helper methods for wildcard-style search.
  /// </summary>
  /// <threadsafety static="true" instance="false"/>
  /// <preliminary/>
  public class Wildcard  {
  
    public static string ToRegexPattern(string wildcard) {
      StringBuilder regexBuilder = new StringBuilder(wildcard.Length + 8);
      regexBuilder.Append("^");
      for (int i = 0; i < wildcard.Length; i++) {
        char current = wildcard[i];
        switch (current) {
          // For example, a*.t?t becomes ^a.*\.t.t$.
          case '*' :
            regexBuilder.Append(".*");
            break;
          case '?' :
            regexBuilder.Append(".");
            break;
          case '\\':
            // A lone trailing backslash is dropped, so ab\ becomes ^ab$.
            if (i < wildcard.Length-1) {
              char next = wildcard[++i];
              regexBuilder.Append(System.Text.RegularExpressions.Regex.Escape(next.ToString()));
            }
            break;
          default :
            regexBuilder.Append(System.Text.RegularExpressions.Regex.Escape(wildcard[i].ToString()));
            break;
        }
      }
      regexBuilder.Append("$");
      return regexBuilder.ToString();
    }
  }
  }
