using System;
using System.Text;
using System.Net.Mail;
using VelvoRia.Config;
using System.Net;

public static class EmailHelper
{
    public static void sendEmail(string[] to, string subject, string body, bool highPriority)
    {
        sendEmail(to, subject, body, Encoding.UTF8, false, MailPriority.Normal, Configuration.ExceptionSmtpServer, Configuration.ExceptionMailPort, Configuration.ExceptionMailFrom, Configuration.ExceptionMailFromPass);
    }

    /// <summary>
    /// Builds one message for every address in to and sends it over SSL, logging in with fromUser
    /// as both sender and user name. A malformed or empty fromUser throws before any connection is
    /// made.
    /// </summary>
    public static void sendEmail(string[] to, string subject, string body, Encoding bodyEncoding, bool isBodyHtml, MailPriority mailPriority, string smtpServer, int portServer, string fromUser, string fromPassword)
    {
        MailMessage mail = new MailMessage();

        mail.From = new MailAddress(fromUser);            

        // Each entry is parsed by MailAddressCollection.Add, so one malformed address throws and
        // nothing is sent.
        foreach (string toMmail in to)
        {            
            mail.To.Add(toMmail);
        }
        mail.Subject = subject;
        mail.Priority = mailPriority;
        mail.Body = body;
        mail.BodyEncoding = bodyEncoding;
        mail.IsBodyHtml = isBodyHtml;

        SmtpClient client = new SmtpClient(smtpServer, portServer);
        client.EnableSsl = true;
        client.Credentials = new NetworkCredential(fromUser, fromPassword);
        client.Send(mail);
    }

    public static bool isValidEmailFormat(string email)
    {
        // Aqui comprobamos si la dirección es correcta o no, intentando     
        // crear un objeto MailAddress con la dirección pasada      
        // a la función. Si se crea, la función devolvería true.      
        // En caso contrario, saltaría una excepción y devolvería false.      
        bool strValidEmail = true;
        // Null or empty input ends in ArgumentException and returns false; any other exception
        // type is not caught and reaches the caller.
        try
        {
            MailAddress mail = new MailAddress(email);
        }
        catch (System.FormatException)
        {
            strValidEmail = false;
        }
        catch (System.ArgumentException)
        {
            strValidEmail = false;
        }
        return strValidEmail;
    }
}
