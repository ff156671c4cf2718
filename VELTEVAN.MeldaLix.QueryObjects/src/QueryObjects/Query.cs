namespace VELTEVAN.MeldaLix.QueryObjects
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using VELTEVAN.Interop.FoundationObjectInterfaces;
    using Microsoft.Win32;

    /// <summary>Provides a query object for the use of Foundation Objects.</summary>
    [Guid("96BEEE7A-9A47-41b3-8FAE-A1E9EF611AD6")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("VELTEVAN.MeldaLix.QueryObjects.Query")]
    public class Query : ITREQuery, System.ICloneable
    {
        private string m_filesOfType;
        private DateTime? m_from;
        private DateTime? m_to;
        private string m_label;
        private string[] m_returnValues;
        private int m_maxResults;
        private float m_minScore;
        private ITRESubQuery m_subQuery;
        private TRERepositoryDirector m_repository;

        private readonly string m_RegKeyContentFiles     = @"Software\VELTEVAN\FoundationObjects\ContentFiles";
        private readonly string m_defaultContentFileProgId = "VELTEVAN.MeldaLix.ContentFile.Default";

        /// <summary>Class constructor.</summary>
        public Query()
        {
            m_label           = "";
            // "*" is the default filter; setting FilesOfType passes through group expansion, but
            // this initial value does not.
            m_filesOfType     = "*"; // All file types are searched.
            m_returnValues    = new string[0];
            m_maxResults      = 0;
            // The default threshold of 0.0 is the bottom of the valid range: no result is dropped.
            m_minScore        = 0.0F;
        }

        /// <summary>Gets a value that indicates if the query has a sub query.</summary>
        public bool HasSubQuery
        {
            get
            {
                return (m_subQuery != null);
            }
        }

        /// <summary>
        /// Gets or sets the file types for a given query. Multiple file extensions are separated by a |.
        /// If you specify a group name, all file extensions that are defined for the group will be used in the filter.
        /// Groups are specified and defined through the ITRENamespace interface object.
        /// </summary>
        public string FilesOfType
        {
            get
            {
                return m_filesOfType;
            }
            set
            {
                string filesOfType = value;

                // A null or empty value skips expansion and is stored as given, so the getter can
                // then return null.
                if (!string.IsNullOrEmpty(filesOfType))
                {
                    // For example "Office|.txt", where Office is a registry group holding .doc and
                    // .xls, becomes ".doc|.xls|.txt".
                    string[] fileTypes = filesOfType.Split(new char[] { '|' });
                    string[] expandedFileTypes = ExpandGroupsInTypeFilter(fileTypes);

                    filesOfType = string.Empty;
                    foreach (string fileType in expandedFileTypes)
                    {
                        filesOfType += fileType + "|";
                    }

                    // Drops the separator added after the last type.
                    filesOfType = filesOfType.TrimEnd(new char[] { '|' });
                }

                m_filesOfType = filesOfType;
            }
        }

        /// <summary>Gets or sets the start point of a date range filter.</summary>
        public DateTime From
        {
            get
            {
                // An unset start is reported as DateTime.MinValue, so a caller cannot tell it
                // apart from an explicit MinValue.
                if (m_from.HasValue)
                {
                    return m_from.Value;
                }
                else
                {
                    return DateTime.MinValue;
                }
            }
            set
            {
                m_from = value;
            }
        }

        /// <summary>Gets or sets a string that can be used to describe this query.</summary>
        public string Label
        {
            get
            {
                return m_label;
            }
            set
            {
                m_label = value;
            }
        }

        /// <summary>Gets or sets a list of property names that represent the meta-data that should be returned with each search result.</summary>
        public string[] ReturnValues
        {
            get
            {
                return m_returnValues;
            }
            set
            {
                m_returnValues = value;
            }
        }

        /// <summary>Gets or sets the end point of a date range filter.</summary>
        public DateTime To
        {
            get
            {
                if (m_to.HasValue)
                {
                    return m_to.Value;
                }
                else
                {
                    // An unset end is reported as DateTime.MaxValue, giving an open-ended range.
                    return DateTime.MaxValue;
                }
            }
            set
            {
                m_to = value;
            }
        }

        /// <summary>Gets or sets the maximum number of results to return from a search.  May be limited by a SearchServer setting as well.</summary>
        public int MaxResults
        {
            get
            {
                return m_maxResults;
            }
            set
            {
                m_maxResults = value;
            }
        }

        /// <summary>
        /// Gets or sets the minimum threshold a search result must have in order to be returned from a search query.
        /// The valid range is 0.0 to 1.0.
        /// </summary>
        public float MinScore
        {
            get
            {
                return m_minScore;
            }
            set
            {
                // Both bounds are inclusive: 0.0 and 1.0 are accepted.
                if ((value < 0.0F) || (value > 1.0))
                {
                    throw new ArgumentOutOfRangeException("Score must be between 0 and 1.0");
                }
                
                m_minScore = value;
            }
        }

        /// <summary>Gets or sets the subquery of this query object.</summary>
        public ITRESubQuery SubQuery
        {
            get
            {
                return m_subQuery;
            }
            set
            {
                m_subQuery = value;
            }
        }

        /// <summary>A reference to the TRERepositoryDirector.</summary>
        public TRERepositoryDirector RepositoryDirector
        {
            get
            {
                return m_repository;
            }
            set
            {
                m_repository = value;
            }
        }

        /// <summary>Creates a subquery of a comparison query object. "Name &gt;= adam"</summary>
        /// <param name="comparison">The type of comparison.</param>
        /// <param name="Name">The name of the property to compare.</param>
        /// <param name="value">The value of the property to compare.</param>
        /// <returns>Returns a new subquery.</returns>
        public ITRESubQuery CreateComparison(TREPropertyComparison comparison, string Name, object value)
        {
            return new SubQueryComparison(comparison, Name, value);
        }

        /// <summary>Creates a subquery of a logical query object. "[subquery] AND [subquery]".</summary>
        /// <param name="propertyOperator">The type of logical operation.</param>
        /// <param name="firstSubQuery">The left subquery.</param>
        /// <param name="secondSubQuery">The right subquery.</param>
        /// <returns>Returns a new subquery.</returns>
        public ITRESubQuery CreateLogical(TREPropertyOperator propertyOperator, ITRESubQuery firstSubQuery, ITRESubQuery secondSubQuery)
        {
            return new SubQueryLogical(propertyOperator, firstSubQuery, secondSubQuery);
        }

        /// <summary>Gets a cloned copy of the current instance.</summary>
        /// <returns>Returns a clone of the current instance that is identical to the original.</returns>
        object System.ICloneable.Clone()
        {
            Query queryClone = new Query();
            queryClone.m_maxResults       = this.m_maxResults;
            queryClone.m_minScore         = this.m_minScore;
            // Strings are immutable, so the same instances are shared; null values are copied as is.
            queryClone.m_filesOfType      = this.m_filesOfType;
            queryClone.m_label            = this.m_label;

            if (this.m_from.HasValue)
            {
                queryClone.m_from         = this.m_from.Value;
            }

            if (this.m_to.HasValue)
            {
                queryClone.m_to           = this.m_to.Value;
            }

            queryClone.m_returnValues     = (string[])this.m_returnValues.Clone();
            // The repository director is shared with the clone, not copied.
            queryClone.m_repository       = this.m_repository;

            // Clone the subquery.
            if (this.m_subQuery != null)
            {
                // The subquery must also implement ICloneable, or this cast throws
                // InvalidCastException.
                queryClone.m_subQuery     = (ITRESubQuery)((ICloneable)this.m_subQuery).Clone();
            }

            return queryClone;
        }

        /// <summary>
        /// Takes an array of file types and check each one to see if it is a group or not. Groups are specified and defined through the ITRENamespace interface object. 
        /// It expands each group to contain all the file extensions that belong to the group and returns the full array.
        /// </summary>
        /// <param name="fileTypes">An array of file types to expand if any of the indices contains a group name.</param>
        /// <returns>Returns the expanded version of the array parameter.</returns>
        private string[] ExpandGroupsInTypeFilter(string[] fileTypes)
        {
            List<string> newTypes = new List<string>();

            foreach (string fileType in fileTypes)
            {
                // Every entry, group or not, triggers a registry lookup; a name with no group key
                // yields an empty array and is kept literally.
                string[] groupExtensions = GetExtensionsInGroup(fileType);

                if (groupExtensions.Length > 0)
                {
                    foreach (string ext in groupExtensions)
                    {
                        // Duplicates are dropped and first-seen order is kept, so a type listed
                        // twice, or named by two groups, appears once.
                        if (!newTypes.Contains(ext))
                        {
                            newTypes.Add(ext);
                        }
                    }
                }
                else if (!newTypes.Contains(fileType))
                {
                    newTypes.Add(fileType);
                }
            }
            
            return newTypes.ToArray();
        }

        /// <summary>
        /// Gets an array of file extensions associated with a particular file type group.
        /// </summary>
        /// <param name="group">The label of the file type group to get the file extension collection for in Software hive of the Registry.</param>
        /// <returns>An array of filetype extensions defined for a file type group.</returns>
        private string[] GetExtensionsInGroup(string group)
        {
            List<string> extensions = new List<string>();

            RegistryKey contentFilesKey = null;
            RegistryKey groupKey        = null;

            try
            {
                contentFilesKey = Registry.LocalMachine.OpenSubKey(m_RegKeyContentFiles);

                if (contentFilesKey != null)
                {
                    groupKey = contentFilesKey.OpenSubKey(group);

                    // Only a key whose default value is empty counts as a group; a key with a
                    // non-empty default value yields no extensions.
                    if ((groupKey != null) &&
                        (string.IsNullOrEmpty(Convert.ToString(groupKey.GetValue(string.Empty, string.Empty)))))
                    {
                        string[] fileExtensions = groupKey.GetValueNames();
                        SortedDictionary<int, string> orderedExtensions = new SortedDictionary<int, string>();

                        foreach (string extension in fileExtensions)
                        {
                            int order = -1;

                            try
                            {
                                // Each value name is an extension and its data is its sort
                                // position. Values that are missing or not convertible to Int16
                                // keep -1 and are treated as unordered.
                                order = Convert.ToInt16(groupKey.GetValue(extension));
                            }
                            catch (Exception)
                            {
                            }

                            if (order == -1)
                            {
                                extensions.Add(extension);
                            }
                            else
                            {
                                // Two extensions with the same order number make Add throw; the
                                // outer catch then returns only what was collected before that
                                // point.
                                orderedExtensions.Add(order, extension);
                            }
                        }

                        // Ordered extensions come first, in ascending order number, then the
                        // unordered ones in registry enumeration order. For example {.a=2, .b
                        // (none), .c=1} gives .c, .a, .b.
                        extensions.InsertRange(0, orderedExtensions.Values);
                    }
                }
            }
            catch (Exception)
            {
            }

            // Any registry failure yields an empty or partial list, so the caller treats the name
            // as a plain extension.
            return extensions.ToArray();
        }
    }
}
