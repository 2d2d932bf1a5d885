using System;
using System.Collections;
using System.Net;
using System.Net.Mail;
using GarlaVan;

namespace BrariTor
{
	/// <summary>
	/// Envío de correos con documentos adjuntos (pedidos, peticiones de precio y contratos a los proveedores).
	/// </summary>
	public class Email
	{
		/// <summary>
		/// Envía un correo de sDe a sPara (varias direcciones separadas por comas) por el servidor SMTP sServidorSMTP,
		/// autenticándose con sLogin/sPassword cuando se dan. Cada elemento de objAdjuntos es la ruta de un fichero.
		/// Si el correo no se puede enviar lanza BrariTorException con código 24.
		/// </summary>
		public static void EnviarCorreo(string sDe, string sPara, string sAsunto, string sCuerpo, string sServidorSMTP, string sLogin, string sPassword, ArrayList objAdjuntos)
		{
			try
			{
				using (MailMessage objMensaje = new MailMessage())
				{
					objMensaje.From = new MailAddress(sDe);
					objMensaje.To.Add(sPara);
					objMensaje.Subject = sAsunto;
					objMensaje.Body = sCuerpo;
					if (objAdjuntos != null)
						foreach (object objAdjunto in objAdjuntos)
							objMensaje.Attachments.Add(new Attachment(Convert.ToString(objAdjunto)));
					SmtpClient objSmtp = new SmtpClient(sServidorSMTP);
					if (!String.IsNullOrEmpty(sLogin))
						objSmtp.Credentials = new NetworkCredential(sLogin, sPassword);
					objSmtp.Send(objMensaje);
				}
			}
			catch (Exception ex)
			{
				throw new BrariTorException(24, "No se pudo enviar el correo a " + sPara + ": " + ex.Message);
			}
		}
	}
}
