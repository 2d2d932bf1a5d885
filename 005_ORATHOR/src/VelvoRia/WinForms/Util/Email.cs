/*
 * Holds the parts of one plain-text email in fields set through setters, then sends it with
 * enviarMail over SMTP using the host and login from an EmailAccount. Attachments are kept as file
 * paths and are turned into attachments only when the message is built. validateEmail is a
 * separate check a caller can run on an address; enviarMail does not call it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Net;
using System.Net.Mail;
using System.Collections;

namespace VelvoRia.WinForms.Util
{
    public class Email
    {
        private String from;
	    private String to;
        private String subject;
	    private String body;
        private String copyTo;
	    /// <summary>
	    /// File paths of attachments; enviarMail casts each entry to String, so anything added
	    /// through the list returned by getAdjuntos must also be a string path.
	    /// </summary>
	    private ArrayList adjuntos;

        public Email()
	    {
		    from = String.Empty;
            to = String.Empty;
            subject = String.Empty;
            body = String.Empty;
            copyTo = String.Empty;
		    adjuntos = new ArrayList();
	    }
	
	    public String getFrom()
	    {
		    return from;
	    }
	
	    public String getTo()
	    {
		    return to;
	    }
	
	    public String getSubject()
	    {
		    return subject;
	    }
	
	    public String getBody()
	    {
		    return body;
	    }
	
	    public String getCopyTo()
	    {
		    return copyTo;
	    }
	
	    public ArrayList getAdjuntos()
	    {
		    return adjuntos;
	    }
	
	    public void setFrom(String from)
	    {
            this.from = from;
	    }
	
	    public void setTo(String to)
	    {
            this.to = to;
	    }
	
	    public  void setSubject(String subject)
	    {
            this.subject = subject;
	    }
	
	    public  void setBody(String body)
	    {
            this.body = body;
	    }
	
	    public void setCopyTo(String copyTo)
	    {
            this.copyTo = copyTo;
	    }
	
	    public void addAdjunto(String archivoAdjunto)
	    {
		    adjuntos.Add(archivoAdjunto);
	    }
	
	    public bool validateEmail(String email)
	    {
            Regex sPattern = new Regex(@"\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");

            // Intenta buscar la expresión regular en la entrada proporcionada.
            Match match = sPattern.Match(email);

            // Si se encuentra alguna coincidencia en la entrada
            if (match.Success && match.Value.Equals(email))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
	
	    public bool enviarMail( EmailAccount emailFrom)
	    {
            Boolean flag = true;
            MailMessage message = new MailMessage();

                // These lines run outside the try, so an exception from an empty or malformed from
                // or to address, or from a missing attachment file, reaches the caller instead of
                // producing false.
                message.From = new MailAddress(getFrom());
                message.To.Add(getTo());
                message.Subject = getSubject();
                message.Body = getBody();
                message.IsBodyHtml = false;

                // CC is added only for a non-empty copyTo, because adding an empty address string
                // throws.
                if (!getCopyTo().Equals(""))
                {
                    message.CC.Add(getCopyTo());
                }

                message.Priority = MailPriority.Normal;
                for (int i = 0; i < adjuntos.Count; i++)
                {
                    Attachment att = new Attachment((String)adjuntos[i]);
                    message.Attachments.Add(att);
                }

                SmtpClient smtp = new SmtpClient();
                smtp.Host = emailFrom.getSmtp();
                smtp.Credentials = new NetworkCredential(emailFrom.getAccount(), emailFrom.getPassword());

            try
            {
                // Only send failures become a console message and a false result; the finally
                // disposes message and client in both cases, which also releases the attachment
                // files.
                smtp.Send(message);
            }
            catch (Exception e)
            {
                Console.WriteLine("Error al mandar el correo. " + e.Message);
                return false;
            }
            finally
            {
                message.Dispose();
                smtp.Dispose();
            }

		    return flag;
	    }
	
    }
}
