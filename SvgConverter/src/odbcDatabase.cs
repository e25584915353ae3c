/*
 * Wraps one ODBC data source, named by Name, for COM callers. Query substitutes placeholder values
 * into SQL text, runs it over the ADO connection and keeps the result's field collection, which
 * FieldType, get_FieldPrecision and get_FieldScale then read by field name. get_PIType4ADOType
 * maps a type code as FieldType returns it to a second code set, and get_ADOType4PlaceHolder
 * yields a type code for a placeholder, resolving PI-link placeholders through the tag's point
 * type on a PI server. Every field accessor needs a successful Query first, because the field
 * collection stays null until then.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SvgConverter
{
	[Guid("1733AEB6-0560-4FB0-9E1D-D28C7CE3ECE6")]
	[ProgId("SvgConverter.odbcDatabase")]
	public class odbcDatabase
	{
		
		private string sName;
		
		/// <summary>
		/// Created once in the constructor and reused for every Open in Query; Query closes it
		/// after each successful Execute.
		/// </summary>
		private ADODB.Connection oConn;
		
		/// <summary>
		/// HRESULT that Query compares with COMException.ErrorCode to tell a refused login, which
		/// gets a login prompt, from any other failure, which ends the attempt.
		/// </summary>
		private const int ERR_BAD_LOGIN = -2147217843;
		
		/// <summary>
		/// Null until a Query succeeds; the indexer and the precision and scale getters dereference
		/// it directly, so calling them first throws.
		/// </summary>
		private ADODB.Fields collFields;
		
		public odbcDatabase()
		{
			this.oConn = new ADODB.Connection();
		}
		
		public string Name
		{
			get
			{
				string result = this.sName;
				return result;
			}
			internal set
			{
				this.sName = value;
			}
		}
		
		/// <summary>
		/// Set after the first finished attempt, whether it succeeded or failed, so Query never
		/// opens the connection twice.
		/// </summary>
		private bool bState;
		
		/// <summary>
		/// Holds the placeholder-resolved SQL of the successful run, which later Query calls
		/// compare against.
		/// </summary>
		private string sState;

		[IndexerName("FieldType")]
		public string this[string sFieldName]
		{
			get
			{
				// The ADO type enum is cast to int and formatted in decimal, so a field whose type
				// is 3 yields "3", the form get_PIType4ADOType expects.
				string result = Conversions.ToString((int) this.collFields[sFieldName].Type);
				return result;
			}
		}
		
		public string get_PIType4ADOType(string sADOType)
		{
			string result;
			// Comparisons are binary and exact, so "011" or " 11" match no case and fall through
			// to "255".
			string left = sADOType;
			if (Operators.CompareString(left, Conversions.ToString(0), false) == 0)
			{
				result = Conversions.ToString(0);
			}
			else if (Operators.CompareString(left, Conversions.ToString(11), false) == 0)
			{
				result = Conversions.ToString(1);
			}
			else if (Operators.CompareString(left, Conversions.ToString(16), false) == 0)
			{
				result = Conversions.ToString(3);
			}
			else if (Operators.CompareString(left, Conversions.ToString(2), false) == 0)
			{
				result = Conversions.ToString(6);
			}
			else if (Operators.CompareString(left, Conversions.ToString(3), false) == 0)
			{
				result = Conversions.ToString(8);
			}
			else if (Operators.CompareString(left, Conversions.ToString(20), false) == 0)
			{
				result = Conversions.ToString(10);
			}
			else if (Operators.CompareString(left, Conversions.ToString(17), false) == 0)
			{
				result = Conversions.ToString(2);
			}
			else if (Operators.CompareString(left, Conversions.ToString(18), false) == 0)
			{
				result = Conversions.ToString(5);
			}
			else if (Operators.CompareString(left, Conversions.ToString(19), false) == 0)
			{
				result = Conversions.ToString(7);
			}
			else if (Operators.CompareString(left, Conversions.ToString(21), false) == 0 || Operators.CompareString(left, Conversions.ToString(128), false) == 0)
			{
				result = Conversions.ToString(9);
			}
			else if (Operators.CompareString(left, Conversions.ToString(4), false) == 0)
			{
				result = Conversions.ToString(11);
			}
			else if (Operators.CompareString(left, Conversions.ToString(5), false) == 0 || Operators.CompareString(left, Conversions.ToString(14), false) == 0 || Operators.CompareString(left, Conversions.ToString(131), false) == 0)
			{
				result = Conversions.ToString(12);
			}
			else if (Operators.CompareString(left, Conversions.ToString(8), false) == 0 || Operators.CompareString(left, Conversions.ToString(129), false) == 0 || Operators.CompareString(left, Conversions.ToString(200), false) == 0 || Operators.CompareString(left, Conversions.ToString(201), false) == 0 || Operators.CompareString(left, Conversions.ToString(130), false) == 0 || Operators.CompareString(left, Conversions.ToString(202), false) == 0 || Operators.CompareString(left, Conversions.ToString(203), false) == 0)
			{
				result = Conversions.ToString(105);
			}
			else if (Operators.CompareString(left, Conversions.ToString(7), false) == 0 || Operators.CompareString(left, Conversions.ToString(133), false) == 0 || Operators.CompareString(left, Conversions.ToString(134), false) == 0 || Operators.CompareString(left, Conversions.ToString(135), false) == 0)
			{
				result = Conversions.ToString(104);
			}
			else
			{
				// Any code not listed, including "12", gives "255".
				result = Conversions.ToString(255);
			}
			return result;
		}
		
		public string get_FieldPrecision(string sFieldName)
		{
			string result = Conversions.ToString(this.collFields[sFieldName].Precision);
			return result;
		}
		
		public string get_FieldScale(string sFieldName)
		{
			string result = Conversions.ToString(this.collFields[sFieldName].NumericScale);
			return result;
		}
		
		public string get_ADOType4PlaceHolder(PBObjLib.Placeholder oPlaceHolder)
		{
			string result;
			// Numeric and string placeholders share "135"; a type not handled here yields an empty
			// string.
			switch (oPlaceHolder.Type)
			{
			case PBObjLib.pidbPlaceholderType.pidbTypeNumeric:
			case PBObjLib.pidbPlaceholderType.pidbTypeString:
				result = Conversions.ToString(135);
				break;
			case PBObjLib.pidbPlaceholderType.pidbTypeBlob:
				result = Conversions.ToString(200);
				break;
			case PBObjLib.pidbPlaceholderType.pidbTypePILink:
				// The placeholder's Value is taken as the tag name to resolve.
				result = Conversions.ToString(this.get_ADOType4PITag(oPlaceHolder.Value));
				break;
			default:
				result = "";
				break;
			}
			return result;
		}
		
		private int get_ADOType4PITag(string sTagName)
		{
			int result = 0;
			int num = 0;
			string sServer = null;
			string sTag = null;
			// A tag name with no backslash returns 0 without any server lookup; the checked cast
			// throws if the backslash lies past position 32767.
			if (checked((short) Strings.InStrRev(sTagName, "\\", -1, CompareMethod.Binary)) != 0)
			{
				PISDK.Servers servers = new PISDK.PISDK().Servers;
				PISDK.Server server = null;
				string text = "";
				// Only this parse result triggers a lookup; any other leaves num at 0, so the
				// switch returns 0.
				if (Globals.ParseTagName(ref sTagName, ref sServer, ref sTag, ref text) == PBSymLib.pbTagInfoType.pbTagUnqualified)
				{
					server = Globals.GetServerObj(sServer);
					if (server == null)
					{
						server = servers.DefaultServer;
					}
					// With neither the named server nor a default server available, the method
					// returns 0.
					if (server == null)
					{
						return result;
					}
					num = (int) server.PIPoints[sTag].PointType;
				}
				// Much of this table inverts get_PIType4ADOType: point type 1 gives 11, and
				// get_PIType4ADOType("11") gives "1". Unlisted point types give 12.
				switch (num)
				{
				case 0:
					result = 0;
					break;
				case 1:
					result = 11;
					break;
				case 3:
					result = 16;
					break;
				case 6:
					result = 2;
					break;
				case 8:
					result = 3;
					break;
				case 10:
					result = 20;
					break;
				case 2:
					result = 17;
					break;
				case 5:
					result = 18;
					break;
				case 7:
					result = 19;
					break;
				case 9:
					result = 21;
					break;
				case 11:
					result = 4;
					break;
				case 12:
				case 13:
					result = 5;
					break;
				case 4:
				case 105:
					result = 200;
					break;
				case 101:
					result = 200;
					break;
				case 102:
					result = 128;
					break;
				default:
					result = 12;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Runs the query on the data source Name, with each placeholder's name in the text
		/// replaced by its value, and keeps the result's fields for FieldType, FieldPrecision and
		/// FieldScale. A refused login shows frmODBCLogin and tries again with what is typed;
		/// Cancel ends it, and later calls then return false at once. A query already run returns
		/// true without running again.
		/// </summary>
		public bool Query(ref string sSQL, ref PBObjLib.Placeholders oPlaceholders)
		{
			string sRun = sSQL;
			if (oPlaceholders != null)
			{
				foreach (PBObjLib.Placeholder oPlaceholder in oPlaceholders)
				{
					// Replacements run in enumeration order on the already-changed text, so a
					// value that contains a later placeholder's name is replaced as well.
					sRun = Strings.Replace(sRun, oPlaceholder.Name, oPlaceholder.Value);
				}
			}
			if (this.bState)
			{
				// Returns true only when an earlier run succeeded with exactly this resolved text;
				// a different query, or any query after a failure, returns false.
				return this.collFields != null && this.sState == sRun;
			}
			// The first try uses empty credentials; after a refused login the loop retries with
			// what the user typed, with no limit on attempts.
			string sUser = "", sPassword = "";
			while (true)
			{
				try
				{
					this.oConn.Open("DSN=" + this.sName, sUser, sPassword);
					this.collFields = this.oConn.Execute(sRun).Fields;
					this.oConn.Close();
					this.sState = sRun;
					this.bState = true;
					return true;
				}
				catch (COMException ex) when (ex.ErrorCode == ERR_BAD_LOGIN)
				{
					bool bSubmit;
					using (var fLogin = new frmODBCLogin())
					{
						fLogin.lblDSN.Text = this.sName;
						fLogin.ShowDialog();
						bSubmit = fLogin.SubmitLogin;
						sUser = fLogin.TxtUserName.Text;
						sPassword = fLogin.TxtPassword.Text;
					}
					if (!bSubmit)
					{
						this.bState = true;
						return false;
					}
				}
				catch (COMException)
				{
					// Any other COM error also marks the object as done, so no later call retries;
					// exceptions that are not COM errors pass out without setting bState.
					this.bState = true;
					return false;
				}
			}
		}
	}
}
