/*
 * Serializable data holder for one department record. Each public property reads and writes its
 * own private backing field with no validation or conversion, so any value, including null strings
 * and zero IDs, is stored exactly as given.
 */
using System;

namespace DiectMaketing.Model
{
    /// <summary>
    /// With this attribute, runtime serializers that honour it save the private fields rather than
    /// the properties, so renaming a field changes the serialized form.
    /// </summary>
    [Serializable]
    public class DepartmentKeyin
    {
        #region Model
        private int _departmentid;
        private string _departmentname;
        private int _superiororganization;
        private string _responsibleperson;

        private string _remark;

        public DepartmentKeyin()
        { }



        #endregion Model
        public int DepartmentID
        {
            set { _departmentid = value; }
            get { return _departmentid; }
        }
        public string DepartmentName
        {
            set { _departmentname = value; }
            get { return _departmentname; }
        }
        public int SuperiorOrganization
        {
            set { _superiororganization = value; }
            get { return _superiororganization; }
        }
        public string Responsibleperson
        {
            set { _responsibleperson = value; }
            get { return _responsibleperson; }
        }

        public string Remark
        {
            set { _remark = value; }
            get { return _remark; }
        }

    }         
}
