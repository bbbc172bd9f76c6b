/*
 * Selects how Utilities.CallByName reaches a member: property read, property write (Let or Set
 * alike), or method call.
 */
namespace FENRERA.Data
{
  internal enum CallType
  {
    Get,
    Let,
    Method,
    Set
  }
}
