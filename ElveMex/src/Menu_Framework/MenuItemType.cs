/*
 * Describes one menu item for code generation: its display text, an event tag and four condition
 * arrays. Each gen method renders one array as a comma-separated list wrapped in braces. Depending
 * on bCode, the entries are bare enum names or are prefixed with the enum type name so they can be
 * pasted into generated C# source.
 */
using System;
using Interop.QBFC10;

namespace ElveMex.Menu_Framework
{
	public class MenuItemType
	{
		private string _menuText;
		private string _rawMenuText;
		private string _eventTag;
		/// <summary>
		/// Starting with empty arrays lets the gen methods return "{}" for an item with no
		/// conditions instead of failing on null.
		/// </summary>
		private ENVisibleIf[] _visibleIf = new ENVisibleIf[0];
		private ENVisibleIfNot[] _visibleIfNot = new ENVisibleIfNot[0];
		private ENEnabledIf[] _enableIf = new ENEnabledIf[0];
		private ENEnabledIfNot[] _enableIfNot = new ENEnabledIfNot[0];

		/// <summary>
		/// Leaves EventTag null and uses a placeholder text, so callers must set EventTag
		/// themselves.
		/// </summary>
		public MenuItemType() 
		{
			this._menuText = "[Menu Node]";
		}

		public MenuItemType(string menuText, string eventTag)
		{
			// A null menuText or eventTag throws NullReferenceException on the Length check
			// instead of the messages below.
			if (menuText.Length == 0)
			{
				throw new Exception("Error: MenuText must be provided!");
			}
			if (eventTag.Length == 0)
			{
				throw new Exception("Error: An EventTag must be provided!");
			}
			this._menuText = menuText;
			this._eventTag = eventTag;
		}

		public string MenuText 
		{
			get {return _menuText;}
			set {this._menuText = value;}
		}

		/// <summary>
		/// No constructor sets this, so it stays null until assigned.
		/// </summary>
		public string RawMenuText 
		{
			get {return _rawMenuText;}
			set {this._rawMenuText = value;}
		}

		public string EventTag 
		{
			get {return _eventTag;}
			set {this._eventTag = value;}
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
		
		public string genVisibleIfCode(bool bCode)
		{
			string s = "{";

			// For members X and Y, with bCode true this yields "{ENVisibleIf.X, ENVisibleIf.Y}"
			// and with bCode false "{X, Y}"; the last element gets no trailing separator.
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
