/*
 * Bindable list of PlanDefinition objects, adding nothing to BusinessList.
 */
using System;

using FENRERA.Data.BusinessObjects;

namespace Ixbetor.TheraScribe.BLL
{
	[Serializable]
	public class PlanDefinitionCollection : BusinessList<PlanDefinition>
	{
  }
}
