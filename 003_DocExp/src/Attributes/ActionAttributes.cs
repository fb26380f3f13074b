using System;


namespace DocExp.Attributes
{
	/// <summary>
	/// Extends the basic .NET Attribute functionality by creating Action specific Attributes.
	/// </summary>
	public class ActionAttributes :Attribute
	{
		#region Fields

		/// <summary>
		/// Name of an action to be shown on the context menu.
		/// </summary>
		private string _ActionName;
		
		/// <summary>
		/// Indicates whether this action will be used as the default action.
		/// </summary>
		private bool _IsDefaultAction;

		/// <summary>
		/// List of types of groups for which this action will be available on the context menu.
		/// Will not be available for any group that is not present in the list.
		/// </summary>
		private DocExp.Enums.GroupTypes[] _ActionsGroupTypes;

		#endregion

		#region Properties

		/// <summary>
		/// Gets or Sets the name of an action to be shown on the context menu.
		/// </summary>
		public string ActionName
		{
			get { return _ActionName; }
			set { _ActionName = value; }
		}

		/// <summary>
		/// Gets or Sets a value indicating whether this action will be used as the default action.
		/// </summary>
		public bool IsDefaultAction
		{
			get { return _IsDefaultAction; }
			set { _IsDefaultAction = value; }
		}

		/// <summary>
		/// Gets or Sets a list of types of groups for which this action will be available on the context menu.
		/// Will not be available for any group that is not present in the list.
		/// </summary>
		public DocExp.Enums.GroupTypes[] ActionsGroupTypes
		{
			get { return _ActionsGroupTypes; }
			set { _ActionsGroupTypes = value; }
		}
		#endregion
	}
}
