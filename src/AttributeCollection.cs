/*
 * Keeps a list of Attribute objects in which identity is the runtime type, so at most one instance
 * of each concrete type is held. Add and Insert throw when an object of the same type is present,
 * and Remove throws when none is. Lookups by object or by type name return the first match, or -1
 * and null.
 */
using System;
using System.Collections;

namespace quavono
{
public class AttributeCollection : CollectionBase
{
    public AttributeCollection() : base()
    {
    }

    /// <summary>
    /// Goes through Add, so a repeated type in the array throws part way and leaves the earlier
    /// items added.
    /// </summary>
    public AttributeCollection(Attribute[] aAttributes) : base()
    {
        foreach(Attribute attribute in aAttributes)
        {
            this.Add(attribute);
        }
    }

    public void Add(Attribute aAttribute)
    {
        // The duplicate check is by type: adding a different object of an already present
        // attribute class still throws.
        int location = IndexOf(aAttribute);
        if ((-1) != location)
        {
            throw new Exception(this.GetType().FullName +
              String.Format(".Add(): {0} already in collection.",
              aAttribute.GetType().Name));
        }

        InnerList.Add(aAttribute);
    }

    public bool Contains(Attribute aAttribute)
    {
        return (-1 != IndexOf(aAttribute));
    }

    public int IndexOf(Attribute aAttribute)
    {
        int location = -1;

        // The loop stops once location leaves -1, giving the first match in a linear scan.
        for (int i = 0; (-1 == location) && (i < base.Count); i++)
        {
            Attribute attribute = this[i];
            if (attribute.GetType() == aAttribute.GetType())
            {
                location = i;
            }
        }

        return(location);
    }

    public int IndexOf(string aAttributeName)
    {
        int location = -1;

        for (int i = 0; (-1 == location) && (i < base.Count); i++)
        {
            Attribute attribute = this[i];
            // Compares the simple type name, so same-named types from different namespaces match
            // the first one stored.
            if (attribute.GetType().Name == aAttributeName)
            {
                location = i;
            }
        }

        return(location);
    }

    public void Insert(int aIndex, Attribute aAttribute)
    {
        int location = IndexOf(aAttribute);
        if (-1 != location)
        {
            throw new Exception(this.GetType().FullName +
              String.Format(".Insert(): {0} already in collection.",
              aAttribute.GetType().Name));
        }

        InnerList.Insert(aIndex, aAttribute);
    }

    public Attribute Find(Attribute aAttribute)
    {
        int index = this.IndexOf(aAttribute);

        if (-1 != index)
        {
            return(this[index]);
        }

        return(null);
    }

    public Attribute Find(string aAttributeName)
    {
        int index = this.IndexOf(aAttributeName);

        if (-1 != index)
        {
            return(this[index]);
        }

        return(null);
    }

    public void Remove(Attribute aAttribute)
    {
        int location = this.IndexOf(aAttribute);
        if (location == -1)
        {
            throw new Exception(this.GetType().FullName +
              String.Format(".Remove(): {0} not in collection.",
              aAttribute.GetType().Name));
        }

        InnerList.RemoveAt(location);
    }

    /// <summary>
    /// Orders entries by simple type name through AttributeSorter.
    /// </summary>
    public void Sort()
    {
        InnerList.Sort(new AttributeSorter());
    }

    public Attribute this [int aIndex]
    {
        get
        {
            return((Attribute)InnerList[aIndex]);
        }
    }

    public Attribute this [string aAttributeName]
    {
        get
        {
            return(Find(aAttributeName));
        }
    }
}
}
