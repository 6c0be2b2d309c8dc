/*
 * Holds one task-bar entry as six plain properties: an integer id and mark, a title, content text,
 * a URL string and a date. Each property reads and writes its own private field with no checks, so
 * unset strings stay null and the date stays DateTime.MinValue.
 */
using System;

namespace DiectMaketing.Model
{
    public class taskbarData
    {
        private String _taskcontent;
        private DateTime _taskdate;
        private int _taskid;
        private int _taskmark;
        private String _tasktitle;
        private String _taskurl;

        public taskbarData() { }


        public String TASKCONTENT
        {
            get { return _taskcontent; }
            set { _taskcontent = value; }
        }
        public DateTime TASKDATE
        {
            get { return _taskdate; }
            set { _taskdate = value; }
        }
        public int TASKID
        {
            get { return _taskid; }
            set { _taskid = value; }
        }
        public int TASKMARK
        {
            get { return _taskmark; }
            set { _taskmark = value; }
        }
        public String TASKTITLE
        {
            get { return _tasktitle; }
            set { _tasktitle = value; }
        }
        public String TASKURL
        {
            get { return _taskurl; }
            set { _taskurl = value; }
        }

    }
}
