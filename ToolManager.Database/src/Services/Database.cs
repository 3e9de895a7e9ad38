/*
 * Base database model that only records an open flag; Open and Close do nothing here and are
 * virtual for subclasses to override.
 */
using MastercamExtensions.Infrastructure;

namespace ToolManager.Database.Services
{
	public class Database : NotifyPropertyChangedBase, IDatabase
	{
		private bool isOpen;
		public Database()
		{
		}

		public Database(IToolTypeFactory toolTypeFactory)
		{
			ToolTypeFactory = toolTypeFactory;
		}

		/// <summary>
		/// Static, so constructing any instance with a factory replaces the factory seen by all
		/// instances.
		/// </summary>
		public static IToolTypeFactory ToolTypeFactory { get; set; }

		public bool IsOpen
		{
			get => isOpen;
			set => isOpen = value;
		}

		public virtual void Open()
		{

		}

		public virtual void Close()
		{

		}
	}
}
