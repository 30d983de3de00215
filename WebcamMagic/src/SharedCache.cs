/*
 * Keeps one Hashtable in a static field, shared by all callers.
 */
using System.Collections;

class SharedCache
{
    /// <summary>
    /// Has no initializer, so it stays null until something assigns it.
    /// </summary>
    static internal Hashtable Entries;
}
