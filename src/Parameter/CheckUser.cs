/*
 * Wraps one call to the stored procedure [dbo].[CheckUser]. The caller sets UserName, UserPwd and
 * AllId, then calls ExecuteQuery with a SqlConnection. ExecuteQuery fills OutDataSet with any
 * returned result sets and copies the three output parameters back into Result, SmsCount and UID.
 * Those three properties are only meaningful after a call that returned true.
 */
using System;
using System.Data; 
using System.Data.SqlClient; 

namespace Parameter
{
	public class CheckUser
	{
		private object _username;
		private object _userpwd;
		private object _allid;
		private object _result;
		private object _smscount;
		private object _uid;
		#region Input Output Parameter
		public object UserName{ get{ return _username;} set{ _username = value;}}
		public object UserPwd{ get{ return _userpwd;} set{ _userpwd = value;}}
		public object AllId{ get{ return _allid;} set{ _allid = value;}}
		public object Result{ get{ return _result;} set{ _result = value;}}
		public object SmsCount{ get{ return _smscount;} set{ _smscount = value;}}
		public object UID{ get{ return _uid;} set{ _uid = value;}}
		#endregion
		public string ProcName 
		{
			get
			{
				return "[dbo].[CheckUser]";
			}
		}
			
		/// <summary>
		/// Each read builds new SqlParameter objects from the current input fields, so the array
		/// must be taken after the inputs are set; the last three are output-only and start with no
		/// value.
		/// </summary>
		public SqlParameter[] SqlParameters
		{
			get
			{
				SqlParameter parameter1 = new SqlParameter("@UserName",SqlDbType.NVarChar,50);
				parameter1.Value = _username;
				SqlParameter parameter2 = new SqlParameter("@UserPwd",SqlDbType.NVarChar,50);
				parameter2.Value = _userpwd;
				SqlParameter parameter3 = new SqlParameter("@AllId",SqlDbType.Int,4);
				parameter3.Value = _allid;
				SqlParameter parameter4 = new SqlParameter("@Result",SqlDbType.Bit,1,ParameterDirection.Output,false,0,0,String.Empty,DataRowVersion.Default,null);
				SqlParameter parameter5 = new SqlParameter("@SmsCount",SqlDbType.Int,4,ParameterDirection.Output,false,0,0,String.Empty,DataRowVersion.Default,null);
				SqlParameter parameter6 = new SqlParameter("@UID",SqlDbType.Int,4,ParameterDirection.Output,false,0,0,String.Empty,DataRowVersion.Default, null);
				SqlParameter[] parameters = new SqlParameter[]{parameter1,parameter2,parameter3,parameter4,parameter5,parameter6};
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
				// Only a closed connection is opened; an open one is reused, and in either case
				// the method leaves the connection open.
				if (myConn.State == ConnectionState.Closed)
				{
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
				// Fill runs the procedure, and the output values are read only after it because
				// they are set once the command has finished.
				myAdapter.Fill(_outdataset);

				#region Out Output Parameters
				_result = myAdapter.SelectCommand.Parameters["@Result"].Value;
				_smscount = myAdapter.SelectCommand.Parameters["@SmsCount"].Value;
				_uid = myAdapter.SelectCommand.Parameters["@UID"].Value;
				#endregion
			}
			catch
			{
				// Any exception, from opening the connection to reading outputs, is reported only
				// as false; properties not yet reassigned keep their earlier values.
				result = false;
			}
			return result;
		}
		
	}
}
