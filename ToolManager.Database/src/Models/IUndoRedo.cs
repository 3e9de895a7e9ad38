/*
 * Declares undo and redo, interval grouping, freezing, activation and closing with an optional
 * finalize flag.
 */
namespace ToolManager.Database.Models
{
	public interface IUndoRedo
	{
		bool Frozen {get; set;}
		bool IsInitialized {get; set;}

		int Close(bool finalize = false);

		void EndInterval();
		void StartInterval();

		int Redo();
		int Undo();
		void Activate();
	}
}
