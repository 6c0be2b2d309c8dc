/*
 * Serializable entity that describes one sent text message: its own ID, the ID of the user, the
 * text, the send time, the destination number, an SMS identifier and a free-form marking string.
 * Every property is a plain get/set over a private field with no checks. Values are taken and
 * returned exactly as set.
 */
using System;
namespace DiectMaketing.Model
{
    /// <summary>
    /// 实体类tb_messageinfo 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class tb_messageinfo
    {
        public tb_messageinfo()
		{}
        #region Model
        private int _message_ids;
        private int _user_ids;
        private string _message_content;
        /// <summary>
        /// DateTime is a value type, so an unset send time reads as DateTime.MinValue rather than
        /// null.
        /// </summary>
        private DateTime _message_newdate;
        private string _number_sending;
        /// <summary>
        /// Unlike message_ids, this identifier is held as a string, so it may be null or empty when
        /// unset.
        /// </summary>
        private string _smsid;
        private string _marking;
        /// <summary>
        /// Marking has no description and no fixed format here; any string, including null, is
        /// accepted.
        /// </summary>
        public string Marking
        {
            set { _marking = value; }
            get { return _marking; }
        }
        public int message_ids
        {
            set{ _message_ids=value;}
            get{return _message_ids;}
        }
        /// <summary>
        /// 用户ID
        /// </summary>
        public int user_ids
        {
            set{ _user_ids=value;}
            get{return _user_ids;}
        }
        /// <summary>
        /// 发送短信内容
        /// </summary>
        public string message_content
        {
            set{ _message_content=value;}
            get{return _message_content;}
        }
        /// <summary>
        /// 发送时间
        /// </summary>
        public DateTime message_newdate
        {
            set{ _message_newdate=value;}
            get{return _message_newdate;}
        }
        /// <summary>
        /// 发送的电话号码
        /// </summary>
        public string number_sending
        {
            set{ _number_sending=value;}
            get{return _number_sending;}
        }
        /// <summary>
        /// 短信ID
        /// </summary>
        public string smsID
        {
            set{ _smsid=value;}
            get{return _smsid;}
        }
        #endregion Model

    }
}
