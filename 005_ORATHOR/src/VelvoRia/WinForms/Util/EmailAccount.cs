/*
 * Holds the login name, SMTP host and password of one sending account. Email.enviarMail uses the
 * host for its SmtpClient and the name and password for its network credential. The empty
 * constructor leaves all three as empty strings for the setters to fill.
 */
using System;

namespace VelvoRia.WinForms.Util
{
    public class EmailAccount
    {
        private String account; 
	    private String smtp;
	    private String password;
	
	    public EmailAccount()
	    {
		    account = String.Empty; 
            smtp = String.Empty; 
            password = String.Empty;
	    }
	
	    public EmailAccount( String account, String smtp, String password)
	    {
		    this.account = account;
		    this.smtp = smtp;
		    this.password = password;
	    }
	
	    public String getAccount()
	    {
		    return account;
	    }

        public String getSmtp()
        {
            return smtp;
        }

        public String getPassword()
        {
            return password;
        }
	
	    public void setAccount(String account)
	    {
		    this.account = account; 
	    }

        public void setSmtp(String smtp)
        {
            this.smtp = smtp;
        }

        public void setPassword(String password)
        {
            this.password = password;
        }
	
    }
}
