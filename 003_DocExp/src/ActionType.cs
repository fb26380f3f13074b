using System;
using System.Collections.Generic;



namespace DocExp
{
	/// <summary>
	/// Action type to store an action name and its corresponding type.
	/// </summary>
	public class ActionType
	{
		#region Fields

		/// <summary>
		/// Name of an action to be shown on the context menu.
		/// </summary>
		private string _ActionName;

		/// <summary>
		/// The type of action extracted from Assembly by reflection.
		/// </summary>
		private Type _Action;
		
		/// <summary>
		/// Indicates whether this action is the one that will to be run as the default action.
		/// </summary>
		private bool _IsDefaultAction;

		#endregion

		#region Properties

		/// <summary>
		/// Gets or Sets a name of an action to be shown on the context menu.
		/// </summary>
		public string ActionName
		{
			get { return _ActionName; }
			set { _ActionName = value; }
		}

		/// <summary>
		/// Gets or Sets the type of action extracted from Assembly by reflection.
		/// </summary>
		public Type Action
		{
			get { return _Action; }
			set { _Action = value; }
		}

		/// <summary>
		/// Gets or Sets a value indicating whether this action is the one that will to be run as the default action.
		/// </summary>
		public bool IsDefaultAction
		{
			get { return _IsDefaultAction; }
			set { _IsDefaultAction = value; }
		}

		/// <summary>
		/// Gets or Sets a list of groups type for which this action will be applicable.
		/// </summary>
		public List<Enums.GroupTypes> ActionsGroupTypes
		{
			get { return _ActionsGroupTypes; }
			set { _ActionsGroupTypes = value; }
		}

		/// <summary>
		/// A list of groups type for which this action will be applicable.
		/// </summary>
		List<Enums.GroupTypes> _ActionsGroupTypes = new List<Enums.GroupTypes>();
		#endregion


		#region Constructors
		/// <summary>
		/// Constructor to initialize fields.
		/// </summary>
		/// <param name="parActionName">Name, as is is to be shown in context menu.</param>
		/// <param name="parAction">Type of Action.</param>
		/// <param name="parIsDefaultAction">Indicates whether this action will be used as the default action.</param>
		public ActionType(string parActionName, Type parAction, bool parIsDefaultAction)
		{
			_ActionName = parActionName;
			_Action = parAction;
			_IsDefaultAction = parIsDefaultAction;
		}
		#endregion
	}
}
