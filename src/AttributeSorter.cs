/*
 * Orders objects by the string comparison of their runtime type's simple name.
 */
using System;
using System.Collections;

namespace quavono
{
public class AttributeSorter : IComparer
{
    public int Compare(Object aAttribute1, Object aAttribute2)
    {
        return(aAttribute1.GetType().Name.CompareTo(aAttribute2.GetType().Name));
    }
}
}
