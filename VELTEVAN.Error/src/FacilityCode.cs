/*
 * Lists the one-byte facility values that MakeHResult shifts into bits 16 to 23 of an HRESULT,
 * giving each component its own range of error codes. The byte base type keeps every value inside
 * that field.
 */
namespace VELTEVAN.Error
{
	public enum FacilityCode : byte
	{
		PenLink = 200,
		WriteLink = 201,
		Tippee = 202,
		Navigator = 203,
		Producer = 204,
		Interop = 205,
		ReplicatorUI = 206,
		Interrogator = 207,
		InterrogatorArchiveToOptical = 208,
		Forms_Open = 209,
		MeldaLixNavigator = 210,
		MeldaLixFoundationObjects = 211,
		DiscWriterControl = 212,
		RemovableWriterControl = 213,
		QuickNotes = 214,
		Wordlist = 215,
		NmsDvdxWrapper = 216,
		UpdateChecker = 217,
		ObviTiaManager = 218,
		DaldeRa = 219,
		TROUploader = 220,
		ObviTiaOnline = 221,
		SearchFolderManager = 222,
		ObviTiaWarehouse = 223,
		Duplicator = 224,
		TagDuplicator = 225,
		VerifyFiles = 226,
		Metadata = 227,
		ReporterClient = 228,
		Monitor = 229,
		ContentExporter = 230,
		Util = 255,
	}
}
