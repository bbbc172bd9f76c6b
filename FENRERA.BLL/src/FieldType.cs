/*
 * Enumerates the kinds of data a field can hold, each with a fixed integer code.
 */
using System;


namespace FENRERA.BLL
{
  public enum FieldType : int
  {
    Integer = 1,
    Double = 2,
    Boolean = 3,
    String = 4,
    Date = 5,
    PickList = 6,
    Money = 7,
    Image = 8,
    Memo = 10,
    RichText = 11,
    DateTime = 12,
    LookUp = 13
  }
}
