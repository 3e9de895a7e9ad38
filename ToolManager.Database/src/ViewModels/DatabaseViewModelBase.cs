/*
 * Base for database-backed view models. It adds one dirty flag for the stored model and one for
 * tool data, plus change tests that subclasses can use before writing a value.
 */
using MastercamExtensions.Infrastructure.ViewModels;
using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;

namespace ToolManager.Database.ViewModels
{
	public class DatabaseViewModelBase : ViewModelBase
	{
		#region Fields

		private bool modelIsDirty;
		private bool toolIsDirty;

		#endregion Fields



		#region Constructors

		public DatabaseViewModelBase()
			: base()
		{
		}

		public DatabaseViewModelBase(EntityObject ent)
			: base(ent)
		{
		}

		#endregion Constructors



		#region Properties

		[Browsable(false)]
		public bool ModelIsDirty
		{
			get
			{
				return this.modelIsDirty;
			}

			set
			{
				this.modelIsDirty = value;
				// The notification fires only when the flag becomes true. Clearing it to false is
				// silent, so listeners see new edits but not resets. ToolIsDirty behaves the same
				// way.
				if (value)
					this.RaisePropertyChanged("ModelIsDirty");
			}
		}

		[Browsable(false)]
		public bool ToolIsDirty
		{
			get
			{
				return this.toolIsDirty;
			}

			set
			{
				this.toolIsDirty = value;
				if (value)
					this.RaisePropertyChanged("ToolIsDirty");
			}
		}

		#endregion Properties

		#region Methods

		protected bool ValueChanged(double oldValue, double newValue)
		{
			// Tolerance test: 1.0 and 1.00003 differ by 0.00003 and count as unchanged, while 1.0
			// and 1.0001 count as changed.
			return Math.Abs(oldValue - newValue) > 0.00005;
		}

		protected bool ValueChanged(int oldValue, int newValue)
		{
			return oldValue != newValue;
		}

		protected bool ValueChanged(string oldValue, string newValue)
		{
			// Ordinal comparison in which two nulls are equal, but null and an empty string are
			// not.
			return !string.Equals(oldValue, newValue);
		}

		#endregion Methods
	}
}
