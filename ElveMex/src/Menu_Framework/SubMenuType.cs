/*
 * Describes a submenu: four condition arrays plus its child MenuItemType entries. The gen methods
 * render the arrays in the same brace-wrapped list form as MenuItemType. addMenu collects the
 * items into a hashtable keyed by their MenuText.
 */
using System.Collections;
using Interop.QBFC10;

namespace ElveMex.Menu_Framework
{
	public class SubMenuType
	{
		private ENVisibleIf[] _visibleIf = new ENVisibleIf[0];
		private ENVisibleIfNot[] _visibleIfNot = new ENVisibleIfNot[0];
		private ENEnabledIf[] _enableIf = new ENEnabledIf[0];
		private ENEnabledIfNot[] _enableIfNot = new ENEnabledIfNot[0];
		/// <summary>
		/// Keyed by MenuText, so two items with the same text cannot both be added.
		/// </summary>
		private Hashtable _menuItems = new Hashtable();

		public SubMenuType()
		{
		}

		public ENVisibleIf[] VisibleIf 
		{
			get {return this._visibleIf;}
			set {this._visibleIf = value;}
		}
	
		public ENVisibleIfNot[] VisibleIfNot
		{
			get {return this._visibleIfNot;}
			set {this._visibleIfNot = value;}
		}

		public ENEnabledIf[] EnableIf 
		{
			get {return this._enableIf;}
			set {this._enableIf = value;}
		}
	
		public ENEnabledIfNot[] EnableIfNot
		{
			get {return this._enableIfNot;}
			set {this._enableIfNot = value;}
		}

		public ICollection MenuItems
		{
			// Hashtable values come back in hash order, not in the order addMenu was called, so
			// consumers cannot rely on insertion order.
			get {return this._menuItems.Values;}
		}

		public void addMenu(MenuItemType menu)
		{
			// Hashtable.Add throws ArgumentException on a duplicate MenuText and
			// ArgumentNullException when MenuText is null.
			this._menuItems.Add(menu.MenuText, menu);
		}

		public string genVisibleIfCode(bool bCode)
		{
			string s = "{";

			// Empty arrays give "{}". A single member X with bCode true gives "{ENVisibleIf.X}".
			for(int i=0; i < _visibleIf.Length; i++)
			{
				if (i < _visibleIf.Length-1)
					s += (bCode==true? "ENVisibleIf." : "") + _visibleIf[i] + ", ";
				else
					s += (bCode==true? "ENVisibleIf." : "") + _visibleIf[i];
			}

			return s + "}";
		}

		public string genVisibleIfNotCode(bool bCode)
		{
			string s = "{";

			for(int i=0; i < _visibleIfNot.Length; i++)
			{
				if (i < _visibleIfNot.Length-1)
					s += (bCode==true? "ENVisibleIfNot." : "") + _visibleIfNot[i] + ", ";
				else
					s += (bCode==true? "ENVisibleIfNot." : "") + _visibleIfNot[i];
			}

			return s + "}";
		}

		public string genEnableIfCode(bool bCode)
		{
			string s = "{";

			for(int i=0; i < _enableIf.Length; i++)
			{
				if (i < _enableIf.Length-1)
					s += (bCode==true? "ENEnabledIf." : "") + _enableIf[i] + ", ";
				else
					s += (bCode==true? "ENEnabledIf." : "") + _enableIf[i];
			}

			return s + "}";
		}

		public string genEnableIfNotCode(bool bCode)
		{
			string s = "{";

			for(int i=0; i < _enableIfNot.Length; i++)
			{
				if (i < _enableIfNot.Length-1)
					s += (bCode==true? "ENEnabledIfNot." : "") + _enableIfNot[i] + ", ";
				else
					s += (bCode==true? "ENEnabledIfNot." : "") + _enableIfNot[i];
			}

			return s + "}";
		}
	}
}
