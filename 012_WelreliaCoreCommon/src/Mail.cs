/*
 * Sends one plain-text, normal-priority message through the SMTP server given by host and port,
 * with recipients passed as delimited strings. Any failure, from address parsing to the send
 * itself, is rethrown as a WelreliaException carrying Error.ErrorSendingMail and the original
 * exception.
 */
using System;
using System.Net.Mail;

namespace Welrelia.Core.Common
{
    public class Mail
    {
        internal enum Error
        {
            ErrorSendingMail = 0,
        }
        
        public static void Send( string mailserver, int port, string subject, string from, string to, string cc, string bcc, string body )
        {
            try
            {
                using( SmtpClient newClient = new SmtpClient( mailserver, port ) )
                using( MailMessage message = new MailMessage() )
                {
                message.From = new MailAddress( from );

                // Recipient lists may mix ';' and ',' as separators, and blank pieces are skipped,
                // so "a;;b," adds only a and b. to, cc and bcc must not be null, otherwise Split
                // throws and the catch wraps the exception.
                foreach( string recepient in to.Split( new char[] { ';', ',' }) )
                {
                    if( recepient.Trim().Length > 0 )
                        message.To.Add( recepient );
                }

                foreach( string recepient in cc.Split( new char[] { ';', ',' } ) )
                {
                    if( recepient.Trim().Length > 0 )
                        message.CC.Add( recepient );
                }

                foreach( string recepient in bcc.Split( new char[] { ';', ',' } ) )
                {
                    if( recepient.Trim().Length > 0 )
                        message.Bcc.Add( recepient );
                }

                message.Body = body;
                message.IsBodyHtml = false;
                message.Priority = MailPriority.Normal;
                message.Subject = subject;

                newClient.Send( message );
                }
            }
            catch( Exception ex )
            {
                throw new WelreliaException( Error.ErrorSendingMail, ex );
            }
        }
    }
}
