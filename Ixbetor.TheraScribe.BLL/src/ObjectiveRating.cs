/*
 * Holds progress ratings for plan objectives, plus a list type that fills in missing ones.
 * LoadOtherItems walks three parent levels up to an Episode. It adds an empty rating for each
 * objective of each plan problem that has none yet, then sorts by objective description. A rating
 * is stored only when it has a progress rating: Insert skips unrated items, and Update deletes a
 * saved item whose rating was cleared and inserts a new one that gained a rating.
 */
using System;

using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Mapping;
using FENRERA.Data.BusinessObjects.Validation;

namespace Ixbetor.TheraScribe.BLL
{
        [Serializable]
        public class ObjectiveRatingCollection : BusinessList<ObjectiveRating>
        {
            /// <summary>
            /// Set after the first full load, so later calls do nothing. Nothing here resets it, so
            /// objectives added to the episode afterwards are not picked up by this list.
            /// </summary>
            private Boolean _othersLoaded = false;
            
            internal void LoadOtherItems()
            {
                // Test to see if we are already loaded
                if (_othersLoaded || this.Parent == null || this.Parent.Parent == null || this.Parent.Parent.Parent == null) return;

                // The third parent is cast directly to Episode, so this list must sit at that
                // depth below an episode. Any other type there throws InvalidCastException.
                Episode episode = (Episode)this.Parent.Parent.Parent;
                foreach (PlanProblem problem in episode.PlanProblems)
                {
                    foreach (PlanObjective objective in problem.PlanObjectives)
                    {
                        // A null FindBy result means no rating in the list refers to this
                        // objective yet. Each objective therefore gets at most one added entry,
                        // and ratings already loaded are kept.
                        if (FindBy("PlanObjective", objective) == null)
                        {
                            ObjectiveRating rating = new ObjectiveRating();
                            rating.PlanObjective = objective;
                            Add(rating);
                        }
                    }
                }

                // Sorts on the ObjectiveName property, so added blanks and loaded ratings end up
                // interleaved alphabetically by objective description.
                Sort("ObjectiveName");

                _othersLoaded = true;
            }
        }

        [Serializable]
        public class ObjectiveRating : BusinessObject<ObjectiveRating>
        {
            private int _objectiveRatingID;
            private PlanObjective _planObjective;
            [PickList("Progress Rating")]
            private PickListValue _progressRating;

            public override object GetPrimaryKey()
            {
                return _objectiveRatingID;
            }

            public int ObjectiveRatingID
            {
                get { return _objectiveRatingID; }
            }

            public PlanObjective PlanObjective
            {
                get { return _planObjective; }
                set
                {
                    if (value != _planObjective)
                    {
                        _planObjective = value;
                        PropertyHasChanged("PlanObjective");
                    }
                }
            }

            public PickListValue ProgressRating
            {
                get { return _progressRating; }
                set
                {
                    if (value != _progressRating)
                    {
                        _progressRating = value;
                        PropertyHasChanged("ProgressRating");
                    }
                }
            }

            public string ObjectiveName
            {
                get
                {
                    // Returns null when no objective is set, so sorting and display must handle a
                    // null name.
                    if (_planObjective == null) return null;
                    else return _planObjective.ObjectiveDescription;
                }
            }

            public int PlanProblemID
            {
                get
                {
                    // Goes two parents up from the objective to reach its PlanProblem. The value
                    // -1 stands for no objective.
                    if (_planObjective != null) return ((PlanProblem)this._planObjective.Parent.Parent).PlanProblemID;
                    else return -1;
                }
            }

            public override void Insert(BaseBusinessObject parentObject, PropertyMap propertyMap)
            {
                // Unrated entries, such as the blanks added by LoadOtherItems, are never written.
                if (_progressRating != null)
                {
                    base.Insert(parentObject, propertyMap);
                }
            }

            public override void Update(BaseBusinessObject parentObject, PropertyMap propertyMap)
            {
                // A negative ID is treated as a rating that has not been saved yet.
                bool isNew = _objectiveRatingID < 0;

                // A saved rating whose value was cleared is deleted. An unsaved rating that now
                // has a value goes through the Insert override. Anything else, including an
                // unsaved rating still without a value, goes to the base update.
                if (_progressRating == null && !isNew)
                {
                    Delete(parentObject, propertyMap);
                }
                else if (_progressRating != null && isNew)
                {
                    Insert(parentObject, propertyMap);
                }
                else
                {
                    base.Update(parentObject, propertyMap);
                }
            }

            protected override void AddBusinessRules()
            {
                // Adds no rules beyond those of the base class.
                base.AddBusinessRules();
            }


        }
}
