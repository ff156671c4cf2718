namespace VELTEVAN.Interop {
    /// <summary>
    /// Error numbers, the low word of the HRESULT; with FacilityCode.Tippee they give the codes
    /// E0CAA001 and E0CAA002 of TippeeErrorText.
    /// </summary>
    public enum NonConformityCode : ushort {
        aeTIPPEE_GET_REGISTRY_FAILURE = 0xA001,
        aeTIPPEE_SAVE_REGISTRY_FAILURE = 0xA002,
    }
}
