/*
 * Sends one HTML email. It builds a client for a fixed SMTP server with TLS and credentials, then
 * a message from a fixed sender to the given recipient, and sends it synchronously. SMTP or
 * address errors reach the caller as exceptions. Each send creates a new client and message.
 */
using System.Net.Mail;
using System.Net;
using System.Text.RegularExpressions;


namespace ToolTest
{
    /// <summary>
    /// 文 件 名： EmailOperator.cs
    /// 摘    要： 用C#自编写邮件服务 可通过Gmail邮箱发送邮件
    /// </summary>
    public class EmailOperator
    {
        public static void SendEmail(string strSendTo, string strSubject, string strBody)
        {
            //构造发送客户端
            SmtpClient sc = CreateSMTPClient();
            //构造发送邮件消息
            MailMessage mall = CreateMailObject(strSendTo, strSubject, strBody);
            //发送邮件
            sc.Send(mall);
        }

        /// <summary> 
        /// 构建Mail对象 
        /// </summary> 
        private static MailMessage CreateMailObject(string strSendTo, string strSubject, string strBody)
        {
            MailMessage msg = new MailMessage();
            msg.From = new MailAddress("sender@mail.example");
            msg.To.Clear();
            // Add parses the recipient string and throws a FormatException if it is not a valid
            // address.
            msg.To.Add(strSendTo);
            msg.Subject = strSubject;
            msg.Body = strBody;
            msg.IsBodyHtml = true;
            // The same body is also attached as a text/html alternate view, so the HTML travels
            // both as the body and as a view.
            AlternateView av = AlternateView.CreateAlternateViewFromString(
            msg.Body, null, "text/html");
            msg.AlternateViews.Add(av);
            return msg;
        }


        /// <summary>       
        /// 校验邮箱地址的正确性       
        /// </summary>  
        /// <param name="strEmail">email地址</param>       
        /// <returns></returns>      
        private static bool ValidateEmail(string strEmail)
        {
            Regex r = new Regex("^\\w+([-+.]\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*$");
            if (r.IsMatch(strEmail))
                return true;
            return false;

        }

        /// <summary> 
        /// 构造SMTP客户端: 以Gmail为例 
        /// </summary> 
        private static SmtpClient CreateSMTPClient()
        {
            // Port 587 combined with EnableSsl means the plain connection is upgraded with
            // STARTTLS.
            SmtpClient sc = new SmtpClient("smtp.gmail.com", 587);
            sc.Credentials = new NetworkCredential(@"sender@mail.example", "YOUR_PASSWORD");
            sc.EnableSsl = true;                //设置为SSL连接 
            return sc;
        }


    }
}
