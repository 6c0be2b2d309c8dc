/*
 * Runs the [dbo].[UserRegistration] stored procedure. A caller sets the account fields and calls
 * ExecuteQuery, which opens the connection if it is closed, sends one parameter per field, fills
 * OutDataSet with whatever result sets the procedure returns and copies the @Result output into
 * Result. Any exception is caught and reported only as a false return.
 */
using System;
using System.Data; 
using System.Data.SqlClient; 

namespace Parameter
{
	public class UserRegistration
	{
		private object _username;
		private object _userpwd;
		private object _phone;
		private object _qq;
		private object _email;
		private object _name;
		private object _company;
		private object _userid;
		private object _result;
		#region Input Output Parameter
		public object UserName{ get{ return _username;} set{ _username = value;}}
		public object UserPwd{ get{ return _userpwd;} set{ _userpwd = value;}}
		public object phone{ get{ return _phone;} set{ _phone = value;}}
		public object qq{ get{ return _qq;} set{ _qq = value;}}
		public object email{ get{ return _email;} set{ _email = value;}}
		public object Name{ get{ return _name;} set{ _name = value;}}
		public object company{ get{ return _company;} set{ _company = value;}}
		public object UserId{ get{ return _userid;} set{ _userid = value;}}
		public object Result{ get{ return _result;} set{ _result = value;}}
		#endregion
		public string ProcName 
		{
			get
			{
				return "[dbo].[UserRegistration]";
			}
		}
			
		public SqlParameter[] SqlParameters
		{
			get
			{
				SqlParameter parameter1 = new SqlParameter("@UserName",SqlDbType.NVarChar,50);
				parameter1.Value = _username;
				SqlParameter parameter2 = new SqlParameter("@UserPwd",SqlDbType.NVarChar,50);
				parameter2.Value = _userpwd;
				SqlParameter parameter3 = new SqlParameter("@phone",SqlDbType.NVarChar,50);
				parameter3.Value = _phone;
				SqlParameter parameter4 = new SqlParameter("@qq",SqlDbType.NVarChar,50);
				parameter4.Value = _qq;
				SqlParameter parameter5 = new SqlParameter("@email",SqlDbType.NVarChar,50);
				parameter5.Value = _email;
				SqlParameter parameter6 = new SqlParameter("@Name",SqlDbType.NVarChar,50);
				parameter6.Value = _name;
				SqlParameter parameter7 = new SqlParameter("@company",SqlDbType.NVarChar,50);
				parameter7.Value = _company;
				SqlParameter parameter8 = new SqlParameter("@UserId",SqlDbType.Int,4);
				// UserId is typed object, so its value must convert to int when the command runs,
				// or the call fails and ExecuteQuery returns false.
				parameter8.Value = _userid;
				SqlParameter parameter9 = new SqlParameter("@Result",SqlDbType.Int,4,ParameterDirection.Output,false,0,0,String.Empty,DataRowVersion.Default,null);
				SqlParameter[] parameters = new SqlParameter[]{parameter1,parameter2,parameter3,parameter4,parameter5,parameter6,parameter7,parameter8,parameter9};
				return parameters;
			}
		}
		
		private DataSet _outdataset;
		public DataSet OutDataSet 
		{
			get
			{
				return _outdataset;
			}
		}

		public bool ExecuteQuery(SqlConnection myConn)
		{
			bool result = true;
			try
			{
				if (myConn.State == ConnectionState.Closed)
				{
					// The connection stays open after the call; one in any state other than Closed
					// is used as it is.
					myConn.Open();
				}
				SqlDataAdapter myAdapter = new SqlDataAdapter(ProcName,myConn);
				myAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;
				SqlParameter[] pms = SqlParameters;
				foreach (SqlParameter pm in pms)
				{
					myAdapter.SelectCommand.Parameters.Add(pm);
				}
				_outdataset = new DataSet();
				myAdapter.Fill(_outdataset);

				#region Out Output Parameters
				// Result is only meaningful when ExecuteQuery returned true; if an earlier step
				// throws, it keeps whatever value it held before.
				_result = myAdapter.SelectCommand.Parameters["@Result"].Value;
				#endregion
			}
			catch
			{
				result = false;
			}
			return result;
		}
		
	}
}
