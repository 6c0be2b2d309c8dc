/*
 * Runs the [dbo].[UserLogin] stored procedure and keeps its outputs. A caller sets UserName and
 * UserPwd, then calls ExecuteQuery, which builds fresh parameters from the fields, fills
 * OutDataSet, copies the @Result output into Result and turns each row of the first returned table
 * into a userallData holding its ALL_ID. Failures come back as a false return rather than an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Data; 
using System.Data.SqlClient; 
using WinFormsLibrary;

namespace Parameter
{
	public class UserLogin
	{
		private object _username;
		private object _userpwd;
		private object _result;
		#region Input Output Parameter
		public object UserName{ get{ return _username;} set{ _username = value;}}
		public object UserPwd{ get{ return _userpwd;} set{ _userpwd = value;}}
		public object Result{ get{ return _result;} set{ _result = value;}}
		#endregion
		public string ProcName 
		{
			get
			{
				return "[dbo].[UserLogin]";
			}
		}
			
		/// <summary>
		/// Built anew on each read, so the parameters are not tied to an earlier command; a field
		/// left null gives a parameter that ADO.NET does not send, so the procedure's own default
		/// applies.
		/// </summary>
		public SqlParameter[] SqlParameters
		{
			get
			{
				SqlParameter parameter1 = new SqlParameter("@UserName",SqlDbType.NVarChar,50);
				parameter1.Value = _username;
				SqlParameter parameter2 = new SqlParameter("@UserPwd",SqlDbType.NVarChar,50);
				parameter2.Value = _userpwd;
				SqlParameter parameter3 = new SqlParameter("@Result",SqlDbType.Int,4,ParameterDirection.Output,false,0,0,String.Empty,DataRowVersion.Default,null);
				SqlParameter[] parameters = new SqlParameter[]{parameter1,parameter2,parameter3};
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

		/// <summary>
		/// 用户的权限(结果集的 ALL_ID 列)
		/// </summary>
		private List<userallData> _userallData = new List<userallData>();
		/// <summary>
		/// Items are appended on each ExecuteQuery and never removed here, so running the query
		/// twice on one instance lists each ALL_ID twice.
		/// </summary>
		public List<userallData> UserallData
		{
			get
			{
				return _userallData;
			}
		}

		public bool ExecuteQuery(SqlConnection myConn)
		{
			bool result = true;
			try
			{
				// Only a closed connection is opened, and it is left open afterwards for the
				// caller or the next query.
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
				myAdapter.Fill(_outdataset);

				#region Out Output Parameters
				// Read after Fill has consumed every result set, because output parameter values
				// are only filled in once the reader is closed.
				_result = myAdapter.SelectCommand.Parameters["@Result"].Value;
				#endregion
				if (_outdataset.Tables.Count > 0)
				{
					foreach (DataRow row in _outdataset.Tables[0].Rows)
					{
						userallData item = new userallData();
						// A DBNull or non-numeric ALL_ID throws here; the catch then returns false
						// with the items converted so far still in the list.
						item.ALL_ID = Convert.ToInt32(row["ALL_ID"]);
						_userallData.Add(item);
					}
				}
			}
			catch
			{
				result = false;
			}
			return result;
		}
		
	}
}
