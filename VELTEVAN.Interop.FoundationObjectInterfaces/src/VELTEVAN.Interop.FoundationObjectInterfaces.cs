namespace VELTEVAN.Interop.FoundationObjectInterfaces
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Callback for the factory
    /// </summary>
    [ComImport, Guid("73E94BCB-0C2F-4274-ACED-E0DFD704A674"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface ITREContentFileFactoryCallback
    {
        /// <summary>
        /// Callback indicating the content file is created.
        /// </summary>
        /// <param name="pContentFile">The pointer to new content file.</param>
        /// <returns>
        /// Returns if the file is valid.
        /// </returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        bool ContentFileCreated([In, MarshalAs(UnmanagedType.Interface)] ITREContentFile pContentFile);

        /// <summary>
        /// Callback indicating the content file is updated.
        /// </summary>
        /// <param name="pContentFile">The pointer to new content file</param>
        /// <returns>
        /// Returns if the file is valid.
        /// </returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        bool ContentFileUpdated([In, MarshalAs(UnmanagedType.Interface)] ITREContentFile pContentFile);
    }

    /// <summary>
    /// Marker content string to indicate a specialisation event.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("8AC7958C-10D4-4D1C-B345-E528259E0A61"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface ITREEventSpecialisation
    {
        /// <summary>
        /// Sets the label string for viewing purposes
        /// </summary>
        /// <param name="Label">The label of event.</param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void SetLabel([In, MarshalAs(UnmanagedType.BStr)] string Label);

        /// <summary>
        /// Clears any text label.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        void ClearLabel();
    }

    /// <summary>
    /// Interface to Media files
    /// </summary>
    [ComImport, Guid("4433E6FC-65CD-40A6-924A-74775C8AC596"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface ITREMediaContentFile
    {
        /// <summary>
        /// Get a selection of data back from a channel on the file.
        /// </summary>
        /// <param name="buffer">A buffer to read data samples back to.</param>
        /// <param name="pinType">The type of channel to read from.</param>
        /// <param name="startSample">The sample to start reading from.</param>
        /// <param name="sampleCountToRead">The number of samples to read.</param>
        /// <param name="readForward">Read forward</param>
        /// <param name="bufferUsed">The size of the buffer required.</param>
        /// <param name="SamplesRead">The number of samples read.</param>
        /// <param name="isSyncPoint">Boolean indicating that the samples are sync points.</param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void GetSamples([In, Out] byte[] buffer, [In] TREPinType pinType, [In] int startSample, [In] int sampleCountToRead, [In] bool readForward, out int bufferUsed, out int SamplesRead, out bool isSyncPoint);

        /// <summary>
        /// Gets the format data for the audio file/channel.
        /// </summary>    
        /// <returns>The format data.</returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        byte[] GetAudioFormat();
        
        /// <summary>
        /// Gets the video file's frame rate
        /// </summary>
        /// <param name="ulFrameDuration">The frame duration.</param>
        /// <param name="ppsaData">The Video file format.</param>    
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        void GetVideoFormat(out uint ulFrameDuration, out byte[] ppsaData);
        
        /// <summary>
        /// Audio Level format details 
        /// </summary>
        /// <returns>The audio level format data.</returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        byte[] GetAudioLevelFormat();
        
        /// <summary>
        /// Gets the sample stream duration.
        /// </summary>
        /// <param name="pinType">The stream.</param>
        /// <returns>The stream's duration.</returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        long GetStreamSampleDuration([In] TREPinType pinType);
        
        /// <summary>
        /// Gets the total number of samples
        /// </summary>
        /// <param name="pinType">The stream Navigate.</param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        long GetTotalSamples([In] TREPinType pinType);
        
        /// <summary>
        /// Gets the media physical offset 
        /// </summary>
        /// <param name="pinType">The stream to get the data from</param>
        /// <returns>The physical offset in bytes.</returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        long GetStreamOffset([In] TREPinType pinType);

        /// <summary>
        /// Query the media file to see if the playback rate is supported 
        /// </summary>
        /// <param name="dRate">The playback rate.</param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        bool IsSupportedRate([In] double dRate);
        
        /// <summary>
        /// Inform the media file that the no more data for the pin is being retrieved
        /// </summary>
        /// <param name="pinType">The stream to get navigate.</param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        void CompletedFileReading([In] TREPinType pinType);
        
        /// <summary>
        /// Gets the biggest frame size in bytes for the audio file.
        /// </summary>
        /// <param name="pinType">The audio stream.</param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        uint GetMaxFrameSize([In] TREPinType pinType);
        
        /// <summary>
        /// Are all of the audio frame sizes the same in the file
        /// </summary>
        /// <param name="pinType">The audio file to check on.</param>        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        bool IsConstantFrameSize([In] TREPinType pinType);
        
        /// <summary>
        /// Gets the audio frame size.
        /// </summary>
        /// <param name="pinType">The audio stream.</param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        uint ConstantFrameSize([In] TREPinType pinType);
        
        /// <summary>
        /// Gets the next key frame in the video stream.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)]
        uint GetNextKeyFrame([In] TREPinType pinType, [In] uint ulSample);

        /// <summary>
        /// Gets the size of the file in bytes
        /// </summary>        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        long GetSizeInBytes();
        
        /// <summary>
        /// Gets the size of the file between the two points in time in bytes
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        long GetRangeSizeInBytes([In] long starTime, [In] long EndTime);
        
        /// <summary>
        /// Gets the duration of the file in nanoseconds.
        /// </summary>        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(16)]
        long GetDuration();
        
        /// <summary>
        /// Converts the number of samples to nanoseconds
        /// </summary>        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(17)]
        long ConvertSampleToTime([In] long llSample);
        
        /// <summary>
        /// Converts the number of nanoseconds to samples.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(18)]
        long ConvertTimeToSample([In] long llDisplayTime);
    }

    /// <summary>
    /// Interface for a collection of media resource file details.
    /// </summary>
    [ComImport, Guid("623EC1D3-7DD5-43C0-8358-0C23EFE0B0F6"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface ITREMediaFileDetails
    {
        /// <summary>
        /// Gets the media file switch details.
        /// </summary>
        /// <param name="psaFileStartFileTimes">An array of file starting times</param>
        /// <param name="psaFileDurations">An array of durations of each file in the collection.</param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void GetFileSwitchDetails(out long[] psaFileStartFileTimes, out long[] psaFileDurations);

        /// <summary>
        /// Retrieves a list of files within a specified range on the timeline
        /// </summary>
        /// <param name="llRangeStart">The starting timeline</param>
        /// <param name="llRangeEnd">The ending timeline</param>
        /// <returns>The array of files that have content in the specified range</returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        string[] GetFilesInRange([In] long llRangeStart, [In] long llRangeEnd);
    }

    /// <summary>
    /// Media sample interface.
    /// </summary>
    [ComImport, Guid("8344A95E-72E0-4E0D-8F0A-161C0DFDFBBF"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface ITREMediaSample
    {
        /// <summary>
        /// Gets the allocated data size
        /// </summary>
        [DispId(1)]
        int DataSize
        {
            // Because the interface is dual, early-bound callers reach this getter by its position
            // in the vtable, not by name. Moving, adding or removing members above it shifts every
            // later slot and makes calls land on the wrong COM method. The DispId here must match
            // the one on the property, or late-bound callers using IDispatch will look up a
            // different member.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
            get;
        }
        
        /// <summary>
        /// Gets the buffer that holds the data for this sample.
        /// </summary>
        [DispId(2)]
        byte[] DataBuffer
        {
            // The array comes back as a COM SAFEARRAY that the runtime copies into a managed byte
            // array. Writing into the returned array does not change the sample's own storage;
            // UsedDataSize records how much of that storage is valid.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
            get;
        }
        
        /// <summary>
        /// Gets or sets the size of the data within the data buffer.
        /// </summary>
        [DispId(3)]
        int UsedDataSize
        {
            // The getter and setter share DispId 3. COM tells them apart by the invoke kind
            // (property get or property put), so both accessors must keep the same id.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
            get;
            // The setter's slot comes straight after the getter's in the vtable. Swapping the two
            // accessors swaps their slots and breaks early-bound callers. Nothing in this
            // declaration checks the value against DataSize.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// Creates a buffer of data of a specified Size.
        /// </summary>
        /// <param name="Size">The buffer size.</param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        void CreateBuffer([In] int Size);
    }

    /// <summary>
    /// An interface for creating a query
    /// </summary>
    [ComImport, Guid("6A3E8526-7A6B-4E33-B898-01540F4E5939"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface ITREQuery
    {
        /// <summary>
        /// Gets or sets the start of the time range in the property info table to be searched.
        /// </summary>
        [DispId(1)]
        DateTime From
        {
            // DateTime crosses COM as an OLE Automation DATE, which is a double that counts days
            // from a fixed base. Precision below a millisecond can be lost both ways, so a value
            // read back may not equal the exact ticks that were set.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
            get;
            // From and To share the DATE conversion. Nothing in this declaration requires From to
            // be earlier than To.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// Gets or sets the end of the time range in the property info table to be searched.
        /// </summary>
        [DispId(2)]
        DateTime To
        {
            // The getter and setter use the same DispId 2. IDispatch separates them by invoke
            // kind, not by id.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
            get;
            // This put slot follows the get slot. Member order in this interface must stay as it
            // is for vtable compatibility with the COM type library.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// Gets or sets the label of the property to be searched.
        /// </summary>
        [DispId(3)]
        string Label
        {
            // The BStr return is freed by the marshaller after it is copied into a managed string.
            // A null BSTR from the COM side arrives as a null string.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            // A managed null string is passed to the COM side as a null BSTR, not as an empty one.
            // Code on the COM side may treat the two differently.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Gets or sets the file category that matches the property to searched for.
        /// </summary>
        [DispId(4)]
        string FilesOfType
        {
            // This getter is marshalled the same way as Label, as a BSTR copied into a new managed
            // string on every read.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            // The category string is passed through as a BSTR. No value checking happens on the
            // managed side.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Gets or sets the retrieved property values.
        /// </summary>
        [DispId(5)]
        string[] ReturnValues
        {
            // The string array crosses as a SAFEARRAY of BSTRs. Each read returns a newly
            // marshalled copy, so changing an element of the returned array does not change the
            // query until the array is assigned back through the setter.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
            get;
            // Assigning sends the whole array to the COM side. Changing the array after the setter
            // returns is not seen by the query.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// Gets or sets the minimum score that any matches must have to be returned.
        /// </summary>
        [DispId(6)]
        float MinScore
        {
            // A float maps to the COM type VT_R4. Changing it to double would change the vtable
            // signature and break binary calls.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
            get;
            // No range is enforced for the minimum score in this declaration.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// Gets or sets the maximum number of matches to be returned.
        /// </summary>
        [DispId(7)]
        int MaxResults
        {
            // A C# int maps to a 32-bit COM long here. Nothing in this declaration says what zero
            // or a negative value means for the number of results.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
            get;
            // The put slot for MaxResults follows the get slot and keeps DispId 7, like the other
            // property pairs.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// Indicates whether this query contains a subQuery
        /// </summary>
        [DispId(8)]
        bool HasSubQuery
        {
            // This property is read-only, so it has a single vtable slot. Adding a setter would
            // insert a slot and move every member after it, starting with SubQuery.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
            get;
        }
        
        /// <summary>
        /// Gets or sets a supplementary sub-query
        /// </summary>
        [DispId(9)]
        ITRESubQuery SubQuery
        {
            // The sub-query comes back as a COM interface pointer wrapped in a runtime callable
            // wrapper. A null pointer arrives as null.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            // The interface pointer is passed in without transferring ownership to the caller's
            // wrapper. The same object may later be returned by the getter.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
            [param: In, MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Gets or sets the director of the repository.
        /// </summary>
        [DispId(10)]
        TRERepositoryDirector RepositoryDirector
        {
            // TRERepositoryDirector is marshalled as an interface pointer, so it must be a
            // COM-visible interface or a coclass type for the runtime to wrap it.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            // The director is passed as an interface pointer. A null value is passed as a null
            // pointer.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
            [param: In, MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Creates a subQuery using a logical operator to combine the conditions of the two input subQueries
        /// </summary>
        /// <param name="propertyOperator">The operator indicator.</param>
        /// <param name="firstSubQuery">The first query to compare against.</param>
        /// <param name="secondSubQuery">The second query to compare against.</param>
        /// <returns>Returns the new sub query.</returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ITRESubQuery CreateLogical([In] TREPropertyOperator propertyOperator, [In, MarshalAs(UnmanagedType.Interface)] ITRESubQuery firstSubQuery, [In, MarshalAs(UnmanagedType.Interface)] ITRESubQuery secondSubQuery);

        /// <summary>
        /// Creates a subQuery based on the comparison operator applied to a property name and the test value
        /// </summary>
        /// <param name="comparison">The comparison type.</param>
        /// <param name="Name">The property name.</param>
        /// <param name="value">The property value.</param>
        /// <returns>The subquery.</returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ITRESubQuery CreateComparison([In] TREPropertyComparison comparison, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object value);
    }

    /// <summary>
    /// A read only property collection.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("694BE80C-4DBD-410D-A8A8-3E269F661423"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface ITREReadOnlyPropertyCollection
    {
        /// <summary>
        /// Gets the property names
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        string[] GetPropertyNames();

        /// <summary>
        /// Determines if the property exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        bool HasProperty([In, MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// Gets the property given the name
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetProperty([In, MarshalAs(UnmanagedType.BStr)] string Name);
    }
}
