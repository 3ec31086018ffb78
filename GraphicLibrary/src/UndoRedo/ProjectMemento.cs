using DataContract;

namespace UndoRedo
{
	/// <summary>
	/// A snapshot of a project: the project's serialized form, which Restore reads back as
	/// Project.Clone does.
	/// </summary>
	public class ProjectMemento : IMemento<Project>
	{
		private byte[] _project;

		public ProjectMemento(Project project)
		{
			_project = project.Serialize();
		}

		public Project Restore()
		{
			return Project.Deserialize(_project);
		}
	}
}
