namespace Ixbetor.TheraScribe
{
	/// <summary>
	/// The sections of the treatment-planner library that a list picks from and the library editor
	/// edits: the problems of a group, and for one problem its definitions, goals, objectives and
	/// interventions. Client lists are filled by the caller's filter handler.
	/// </summary>
	public enum PlannerSection
	{
		Problems,
		Definitions,
		Goals,
		Objectives,
		Interventions,
		Client
	}
}
