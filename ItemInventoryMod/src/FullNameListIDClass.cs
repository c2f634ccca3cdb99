using System.Windows.Forms;

using Interop.QBFC12;

namespace ItemInventoryMod
{
	/// <summary>
	/// List controls display ToString, so users see FullName while ListID stays attached for record
	/// lookups.
	/// </summary>
	public class FullNameListIDClass
	{
		// Our variables
		private string m_sFullName;
		private string m_sListID;
		
		public string ListID
		{
			// Property procedure for ListID
			get
			{
				return m_sListID;
			}
			set
			{
				m_sListID = value;
			}
		}
		public string FullName
		{
			// Property procedure for FullName
			get
			{
				return m_sFullName;
			}
			set
			{
				m_sFullName = value;
			}
		}
		// Override the ToString method and instead return the FullName to the caller.
		public override string ToString()
		{
			// Null until FullName is set.
			return this.m_sFullName;
		}
	} // End class
}
