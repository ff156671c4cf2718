namespace VELTEVAN.MeldaLix
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using VELTEVAN.Interop.FoundationObjectInterfaces;

    /// <summary>
    /// Provides an implementation for a simple case-insensitive collection of Name/Value pairs.
    /// </summary>
    [Guid("9B743EDE-D887-4379-AACA-2CEA6B62408C"), ProgId("VELTEVAN.MeldaLix.PropertyCollection")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Serializable]
    public class PropertyCollection : ITREPropertyCollection, ITREReadOnlyPropertyCollection, System.ICloneable
    {
        /// <summary>
        /// Keys are always stored lower-cased, which is what makes lookups case-insensitive; every
        /// accessor lower-cases the name before use, so a key added any other way would never be
        /// found.
        /// </summary>
        private Dictionary<string, object> m_properties;

        /// <summary>Class constructor.</summary>
        public PropertyCollection()
        {
            m_properties = new Dictionary<string, object>();
        }

        /// <summary>Access the names of the properties.</summary>
        /// <returns>An array where each element is the name of the property associated with that element index.</returns>
        public string[] GetPropertyNames()
        {
            // Names come back in their stored lower-case form, not as the caller first wrote them.
            string[] names = new string[m_properties.Count];
            m_properties.Keys.CopyTo(names, 0);
            return names;
        }

        /// <summary>Removes an item from the collection.</summary>
        /// <param name="name">The name of the property to remove.</param>
        void ITREPropertyCollection.Remove(string name)
        {
            // A null name throws from ToLower; removing a name that is absent does nothing.
            m_properties.Remove(name.ToLower());
        }

        /// <summary>Indicates if there is a property with a specified name.</summary>
        /// <param name="name">The name to check for.</param>
        /// <returns>True or False</returns>
        public bool HasProperty(string name)
        {
            return m_properties.ContainsKey(name.ToLower());
        }

        /// <summary>Access the value of a property.</summary>
        /// <param name="name">The name of the property.</param>
        /// <returns>The value of the property.</returns>
        public object GetProperty(string name)
        {
            // Throws KeyNotFoundException when the name is absent, so callers check HasProperty
            // first.
            return m_properties[name.ToLower()];
        }

        /// <summary>Sets the value of a property.</summary>
        /// <param name="name">The name of the property.</param>
        /// <param name="value">The value to set.</param>
        public void SetProperty(string name, object value)
        {
            // Setting an existing name in another case overwrites it, since "Title" and "title"
            // map to one key.
            m_properties[name.ToLower()] = value;
        }

        /// <summary>Returns a copy of the current instance.</summary>
        /// <returns>Returns a copy of the current instance.</returns>
        public object Clone()
        {
            PropertyCollection copyProperties = new PropertyCollection();

            // Keys are already lower-cased, so they are copied as they stand. Values are shared,
            // not cloned, so mutable values stay shared between the two collections.
            foreach( KeyValuePair<string, object> item in m_properties )
            {
                copyProperties.m_properties[item.Key] = item.Value;
            }

            return copyProperties;
        }
    }
}
