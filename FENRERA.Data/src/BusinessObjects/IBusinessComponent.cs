using System.Data;

namespace FENRERA.Data.BusinessObjects
{
  /// <summary>
  /// Indicates whether a select list will be a drop down
  /// or combobox
  /// </summary>
  public enum PickListType
  {
    /// <summary>
    /// The select will be a dropdown list.
    /// </summary>
    DropDown,
    /// <summary>
    /// The select will be a combobox.
    /// </summary>
    ComboBox,

    /// <summary>
    /// The select will store the value in the dataset and return this value for get operations
    /// </summary>
    StoreValueID,
    /// <summary>
    /// The select will store the text for get operations, this is used for lookup tables 
    /// </summary>
    StoreText,

    /// <summary>
    /// The same as DropDown.
    /// </summary>
    Dropdown = DropDown,
    /// <summary>
    /// The same as ComboBox.
    /// </summary>
    Combo = ComboBox

  }

  /// <summary>
  /// Defines the behaviors expected for a 
  /// class to participate within the business
  /// layer framework.
  /// </summary>
  public interface IBusinessComponent
  {
    /// <summary>
    /// Gets or sets the parent object reference.
    /// </summary>
    IBusinessComponent Parent { get; set; }

    /// <summary>
    /// Indicates whether this object has a parent
    /// object.
    /// </summary>
    bool IsChild { get; }

    /// <summary>
    /// Indicates whether the object's data values have
    /// changed.
    /// </summary>
    bool IsDirty { get; }

    /// <summary>
    /// Indicated whether all of the object's business rules
    /// are satisfied by the object's value.
    /// </summary>
    bool IsValid { get; }

    /// <summary>
    /// Stores the current state of the object
    /// so the object can be rolled back to this
    /// state at a later time.
    /// </summary>
    void CopyState();

    /// <summary>
    /// Commits the changes to the object's data.  
    /// This includes setting the dirty flags and
    /// updating the baseline data values.
    /// </summary>
    void AcceptChanges();

    /// <summary>
    /// Cancels the edit process, so that the object
    /// returns to its previous state using
    /// <see cref="CopyState()">CopyState()</see> and
    /// <see cref="UndoChanges()">Undo()</see>.
    /// </summary>
    void CancelEdit();

    /// <summary>
    /// Returns the object to its previous state.
    /// </summary>
    void UndoChanges();

    /// <summary>
    /// Saves the data for the object to the database.
    /// </summary>
    void Save();

    /// <summary>
    /// Fills the object with data values
    /// from the supplied <see cref="IDataReader"/>.
    /// </summary>
    void Fill(IDataReader reader);
  }
}
