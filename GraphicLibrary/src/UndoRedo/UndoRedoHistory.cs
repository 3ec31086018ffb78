using System;
using UndoRedo;
using GraphicLibrary;



namespace UndoRedo
{

	/// <summary>
	/// The stacks are static, so every closed generic type of T would share nothing with the
	/// others; only Project snapshots are stored, whatever T is.
	/// </summary>
	[Serializable()]
	public class UndoRedoHistory<T> 
	{
		private const int DEFAULT_CAPACITY = 100;

		public static EventHandler Changed;

		private static bool supportRedo = true;
		private static bool inUndoRedo = false;

        /// <summary>
        /// RoundStack has a fixed capacity of 100; once that is exceeded, each push drops the
        /// oldest snapshot.
        /// </summary>
        protected static RoundStack<IMemento<DataContract.Project>> undoStack = new RoundStack<IMemento<DataContract.Project>>(DEFAULT_CAPACITY);
		protected static RoundStack<IMemento<DataContract.Project>> redoStack = new RoundStack<IMemento<DataContract.Project>>(DEFAULT_CAPACITY);

		/// <summary>
		/// Indicate whether the history is being undone or redone.
		/// </summary>
		public static bool InUndoRedo
		{
			get
			{
				return inUndoRedo;
			}
		}

		/// <summary>
		/// The count of undo actions in current history.
		/// </summary>
		public static int UndoCount
		{
			get
			{
				return undoStack.Count;
			}
		}

		/// <summary>
		/// The count of redo actions in current histor.
		/// </summary>
		public static int RedoCount
		{
			get
			{
				return redoStack.Count;
			}
		}

		public static bool SupportRedo
		{
			get
			{
				return supportRedo;
			}
			set
			{
				supportRedo = value;	
			}
		}

		/// <summary>
		/// Invoke this method to store undo information.
		/// </summary>
		public static void Do()
		{
			if (inUndoRedo)
				throw new System.InvalidOperationException("Involking do within an undo/redo action.");
			_Do();
		}

		private static void _Do()
		{
			// A new action invalidates the redo branch, so redo history is cleared before pushing.
			redoStack.Clear();
            undoStack.Push(new ProjectMemento(DataContract.Project.Instance));
            if (Changed != null)
            {
                Changed(null, null);
            }
		}


		public static void Do(ProjectMemento projectMemento)
		{
			if (inUndoRedo)
				throw new System.InvalidOperationException("Involking do within an undo/redo action.");
			_Do(projectMemento);
		}

		private static void _Do(ProjectMemento projectMemento)
		{
			redoStack.Clear();
			undoStack.Push(projectMemento);
			if (Changed != null)
				Changed(null, null);
		}


		/// <summary>
		/// Invoke this method to do an Undo action. It stores the current project
		/// on the redo stack and restores the uppermost memento of the undo stack.
		/// </summary>
		public static void Undo()
		{
			inUndoRedo = true;
            redoStack.Push(new ProjectMemento(DataContract.Project.Instance));
            IMemento<DataContract.Project> memento = undoStack.Pop();
			// The flag is cleared before SetInstance, so handlers reacting to the restore may call
			// Do.
			inUndoRedo = false;
			DataContract.Project.SetInstance(memento.Restore());

			if (Changed != null)
				Changed(null, null);
		}

		/// <summary>
		/// Invoke this method to do a redo action. It stores the current project
		/// on the undo stack and restores the uppermost memento of the redo stack.
		/// </summary>
		public static void Redo()
		{
			inUndoRedo = true;
            undoStack.Push(new ProjectMemento(DataContract.Project.Instance));
            IMemento<DataContract.Project> memento = redoStack.Pop();
			inUndoRedo = false;
            DataContract.Project.SetInstance(memento.Restore());
			if (Changed != null)
				Changed(null, null);
		}

		/// <summary>
		/// Indicate whether an undo action can be performed.
		/// </summary>
		public static bool CanUndo
		{
			get
			{
				return undoStack.Count != 0;
			}
		}

		/// <summary>
		/// Indicate whether a redo action can be performed.
		/// </summary>
		public static bool CanRedo
		{
			get
			{
				return redoStack.Count != 0;
			}
		}

		/// <summary>
		/// Clear all undo and redo infomation.
		/// </summary>
		public static void Clear()
		{   
			undoStack.Clear();
			redoStack.Clear();
			if (Changed != null)
				Changed(null, null);
		}

		/// <summary>
		/// Peek the uppermost undo action without actually removing it from the undo
		/// stack.
		/// </summary>
		/// <returns>The memento of the uppermost undo action.</returns>
        public static IMemento<DataContract.Project> PeekUndo()
		{
			if (undoStack.Count > 0)
				return undoStack.Peek();
			else
				return null;
		}

		/// <summary>
		/// Peek the uppermost redo action without actually removing it from the redo
		/// stack.
		/// </summary>
		/// <returns>The memento of the uppermost redo action.</returns>
        public static IMemento<DataContract.Project> PeekRedo()
		{
			if (redoStack.Count > 0)
                return redoStack.Peek();
			else
				return null;
		}
	}
}
