/*
 * Holds DICOM unique identifier strings as compile-time constants, sorted by name prefix into
 * doTS_, doMeta_, doInstance_ and doSOP_ groups. Every value is a dotted-decimal string under the
 * 1.2.840.10008 root. The class has no state and no methods, so callers read the values
 * statically. Because the fields are const, the compiler copies each value into every assembly
 * that uses it, so changing a value means rebuilding all of those assemblies. The Guid attribute
 * fixes the type's COM identity, and each field carries an LPStr marshalling hint.
 */
using System;
using System.Runtime.InteropServices;

namespace DicomObjects
{
	/// <summary>
	/// Gives the type a fixed COM GUID, so its identity stays the same across rebuilds; changing it
	/// makes the type look new to any COM client that recorded the old value. The class is abstract
	/// and has only const members, so it is never instantiated and every value is read as
	/// Constants.doSOP_CT and the like.
	/// </summary>
	[Guid("D31932C0-660B-11D2-A453-0040C711066C")]
	public abstract class Constants
	{
		/// <summary>
		/// LPStr asks for a null-terminated single-byte ANSI string when marshalled. Every value
		/// here is made only of digits and dots, so its ANSI bytes equal its characters. A const
		/// string cannot be null, so consumers need no null check on these values.
		/// </summary>
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_Verification = "1.2.840.10008.1.1";
		/// <summary>
		/// Compare these values with ordinal equality, never StartsWith. The implicit little endian
		/// value 1.2.840.10008.1.2 is a string prefix of the explicit little endian value
		/// 1.2.840.10008.1.2.1 and the big endian value 1.2.840.10008.1.2.2, so a prefix test for
		/// it would match all three.
		/// </summary>
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doTS_ImplicitVRLittleEndian = "1.2.840.10008.1.2";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doTS_ExplicitVRLittleEndian = "1.2.840.10008.1.2.1";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doTS_ExplicitVRBigEndian = "1.2.840.10008.1.2.2";
		/// <summary>
		/// The JPEG values share 1.2.840.10008.1.2.4 and differ only in the last component: 50, 51,
		/// 57, 70, 80 and 81. Matching must cover that whole final component, because a string
		/// prefix of 1.2.840.10008.1.2.4.5 would wrongly accept 50, 51 and 57 alike.
		/// </summary>
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doTS_JPEGBaseline = "1.2.840.10008.1.2.4.50";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doTS_JPEGExtended = "1.2.840.10008.1.2.4.51";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doTS_JPEGLossless = "1.2.840.10008.1.2.4.57";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doTS_JPEGLosslessFirstOrder = "1.2.840.10008.1.2.4.70";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doTS_JPEGLSLossless = "1.2.840.10008.1.2.4.80";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doTS_JPEGLSLossy = "1.2.840.10008.1.2.4.81";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doTS_RLELossless = "1.2.840.10008.1.2.5";
		/// <summary>
		/// A meta value and a plain SOP value can sit under the same dotted branch. For example,
		/// doMeta_DetachedPatient ends in 3.1.2.1.4 while doSOP_DetachedPatientManagement ends in
		/// 3.1.2.1.1, so the two differ only in their final component.
		/// </summary>
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doMeta_DetachedPatient = "1.2.840.10008.3.1.2.1.4";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doMeta_DetachedResults = "1.2.840.10008.3.1.2.5.4";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doMeta_DetachedStudy = "1.2.840.10008.3.1.2.5.5";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doMeta_BasicGrayscalePrint = "1.2.840.10008.5.1.1.9";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doMeta_ReferencedGrayscalePrint = "1.2.840.10008.5.1.1.9.1";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doMeta_BasicColorPrint = "1.2.840.10008.5.1.1.18";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doMeta_ReferencedColorPrint = "1.2.840.10008.5.1.1.18.1";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doMeta_PullStoredPrint = "1.2.840.10008.5.1.1.32";
		/// <summary>
		/// Each storage commitment instance value is the matching doSOP_ value with .1 appended:
		/// 1.2.840.10008.1.20.1 becomes 1.2.840.10008.1.20.1.1. A lookup keyed on one form will not
		/// find the other.
		/// </summary>
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doInstance_StorageCommitmentPush = "1.2.840.10008.1.20.1.1";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doInstance_StorageCommitmentPull = "1.2.840.10008.1.20.2.1";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_MediaStorageDirectory = "1.2.840.10008.1.3.10";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_BasicStudyContentNotification = "1.2.840.10008.1.9";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_StorageCommitmentPush = "1.2.840.10008.1.20.1";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_StorageCommitmentPull = "1.2.840.10008.1.20.2";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_DICOMApplicationContext = "1.2.840.10008.3.1.1.1";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_DetachedPatientManagement = "1.2.840.10008.3.1.2.1.1";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_DetachedVisitManagement = "1.2.840.10008.3.1.2.2.1";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_DetachedStudyManagement = "1.2.840.10008.3.1.2.3.1";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_StudyComponentManagement = "1.2.840.10008.3.1.2.3.2";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_ModalityPerformedProcedureStep = "1.2.840.10008.3.1.2.3.3";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_ModalityPerformedProcedureStepRetrieve = "1.2.840.10008.3.1.2.3.4";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_ModalityPerformedProcedureStepNotification = "1.2.840.10008.3.1.2.3.5";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_DetachedResultsManagement = "1.2.840.10008.3.1.2.5.1";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_DetachedInterpretationManagement = "1.2.840.10008.3.1.2.6.1";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_BasicFilmSession = "1.2.840.10008.5.1.1.1";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_BasicFilmBox = "1.2.840.10008.5.1.1.2";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_BasicGrayscaleImageBox = "1.2.840.10008.5.1.1.4";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_BasicColorImageBox = "1.2.840.10008.5.1.1.4.1";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_ReferencedImageBox = "1.2.840.10008.5.1.1.4.2";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_PrintJob = "1.2.840.10008.5.1.1.14";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_BasicAnnotationBox = "1.2.840.10008.5.1.1.15";
		/// <summary>
		/// The printer SOP value ends in 16 and doInstance_Printer ends in 17, so they are adjacent
		/// numbers rather than parent and child.
		/// </summary>
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_Printer = "1.2.840.10008.5.1.1.16";
		/// <summary>
		/// Appends .376 to the printer value, and the instance form below appends it to 17 in the
		/// same way.
		/// </summary>
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_PrinterConfigurationRetrieval = "1.2.840.10008.5.1.1.16.376";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doInstance_Printer = "1.2.840.10008.5.1.1.17";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doInstance_PrinterConfigurationRetrieval = "1.2.840.10008.5.1.1.17.376";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_BasicPrintImageOverlayBox = "1.2.840.10008.5.1.1.24.1";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_VOILUTBox = "1.2.840.10008.5.1.1.22";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_PresentationLUT = "1.2.840.10008.5.1.1.23";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_ImageOverlayBox = "1.2.840.10008.5.1.1.24";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doInstance_PrintQueue = "1.2.840.10008.5.1.1.25";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_PrintQueueManagement = "1.2.840.10008.5.1.1.26";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_StoredPrint = "1.2.840.10008.5.1.1.27";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_HardcopyGrayscale = "1.2.840.10008.5.1.1.29";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_HardcopyColor = "1.2.840.10008.5.1.1.30";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_PullPrintDicomConnection = "1.2.840.10008.5.1.1.31";
		/// <summary>
		/// Storage values from here on share 1.2.840.10008.5.1.4.1.1. The next component separates
		/// the groups, and any further components mark variants within a group.
		/// </summary>
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_ComputedRadiography = "1.2.840.10008.5.1.4.1.1.1";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_DigitalXRay_Presentation = "1.2.840.10008.5.1.4.1.1.1.1";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_DigitalXRay_Processing = "1.2.840.10008.5.1.4.1.1.1.1.1";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_DigitalMammographyXRay_Presentation = "1.2.840.10008.5.1.4.1.1.1.2";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_DigitalMammographyXRay_Processing = "1.2.840.10008.5.1.4.1.1.1.2.1";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_DigitalIntraoralXRay_Presentation = "1.2.840.10008.5.1.4.1.1.1.3";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_DigitalIntraoralXRay_Processing = "1.2.840.10008.5.1.4.1.1.1.3.1";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_CT = "1.2.840.10008.5.1.4.1.1.2";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_EnhancedCT = "1.2.840.10008.5.1.4.1.1.2.1";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_OldUltrasoundMultiframe = "1.2.840.10008.5.1.4.1.1.3";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_UltrasoundMultiframe = "1.2.840.10008.5.1.4.1.1.3.1";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_MR = "1.2.840.10008.5.1.4.1.1.4";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_EnhancedMR = "1.2.840.10008.5.1.4.1.1.4.1";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_MRSpectroscopy = "1.2.840.10008.5.1.4.1.1.4.2";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_OldNuclearMedicine = "1.2.840.10008.5.1.4.1.1.5";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_OldUltrasound = "1.2.840.10008.5.1.4.1.1.6";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_Ultrasound = "1.2.840.10008.5.1.4.1.1.6.1";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_SecondaryCapture = "1.2.840.10008.5.1.4.1.1.7";
		/// <summary>
		/// The multi-frame secondary capture values are the secondary capture value …1.1.7 plus .1
		/// to .4.
		/// </summary>
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_MultiFrameSingleBitSecondaryCapture = "1.2.840.10008.5.1.4.1.1.7.1";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_MultiFrameGrayscaleByteSecondaryCapture = "1.2.840.10008.5.1.4.1.1.7.2";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_MultiFrameGrayscaleWordSecondaryCapture = "1.2.840.10008.5.1.4.1.1.7.3";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_MultiFrameTrueColorSecondaryCapture = "1.2.840.10008.5.1.4.1.1.7.4";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_StandaloneOverlay = "1.2.840.10008.5.1.4.1.1.8";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_StandaloneCurve = "1.2.840.10008.5.1.4.1.1.9";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_12leadECGWaveform = "1.2.840.10008.5.1.4.1.1.9.1.1";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_GeneralECGWaveform = "1.2.840.10008.5.1.4.1.1.9.1.2";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_AmbulatoryECGWaveform = "1.2.840.10008.5.1.4.1.1.9.1.3";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_HemodynamicWaveform = "1.2.840.10008.5.1.4.1.1.9.2.1";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_CardiacElectrophysiologyWaveform = "1.2.840.10008.5.1.4.1.1.9.3.1";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_BasicVoiceAudioWaveform = "1.2.840.10008.5.1.4.1.1.9.4.1";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_StandaloneModalityLUT = "1.2.840.10008.5.1.4.1.1.10";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_StandaloneVOILUT = "1.2.840.10008.5.1.4.1.1.11";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_GrayscaleSoftcopyPresentationState = "1.2.840.10008.5.1.4.1.1.11.1";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_XRayAngiographic = "1.2.840.10008.5.1.4.1.1.12.1";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_XRayRadiofluoroscopic = "1.2.840.10008.5.1.4.1.1.12.2";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_XRayAngiographicBiPlane = "1.2.840.10008.5.1.4.1.1.12.3";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_NuclearMedicine = "1.2.840.10008.5.1.4.1.1.20";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_RawData = "1.2.840.10008.5.1.4.1.1.66";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_SpatialRegistration = "1.2.840.10008.5.1.4.1.1.66.1";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_SpatialFiducials = "1.2.840.10008.5.1.4.1.1.66.2";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_VLEndoscopic = "1.2.840.10008.5.1.4.1.1.77.1.1";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_VLMicroscopic = "1.2.840.10008.5.1.4.1.1.77.1.2";
		/// <summary>
		/// Extends the VL microscopic value …77.1.2 with .1, and the video photographic value below
		/// extends …77.1.4 the same way.
		/// </summary>
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_VideoMicroscopic = "1.2.840.10008.5.1.4.1.1.77.1.2.1";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_VLSlideCoordinatesMicroscopic = "1.2.840.10008.5.1.4.1.1.77.1.3";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_VLPhotographic = "1.2.840.10008.5.1.4.1.1.77.1.4";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_VideoPhotographic = "1.2.840.10008.5.1.4.1.1.77.1.4.1";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_OphthalmicPhotography8Bit = "1.2.840.10008.5.1.4.1.1.77.1.5.1";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_OphthalmicPhotography16Bit = "1.2.840.10008.5.1.4.1.1.77.1.5.2";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_StereometricRelationship = "1.2.840.10008.5.1.4.1.1.77.1.5.3";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_BasicTextSR = "1.2.840.10008.5.1.4.1.1.88.11";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_EnhancedSR = "1.2.840.10008.5.1.4.1.1.88.22";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_ComprehensiveSR = "1.2.840.10008.5.1.4.1.1.88.33";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_ProcedureLog = "1.2.840.10008.5.1.4.1.1.88.40";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_MammographyCADSR = "1.2.840.10008.5.1.4.1.1.88.50";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_KeyObjectSelectionDocument = "1.2.840.10008.5.1.4.1.1.88.59";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_ChestCADSR = "1.2.840.10008.5.1.4.1.1.88.65";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_EncapsulatedPDF = "1.2.840.10008.5.1.4.1.1.104.1";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_PositronEmissionTomography = "1.2.840.10008.5.1.4.1.1.128";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_StandalonePETCurve = "1.2.840.10008.5.1.4.1.1.129";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_RT = "1.2.840.10008.5.1.4.1.1.481.1";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_RTDose = "1.2.840.10008.5.1.4.1.1.481.2";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_RTStructureSet = "1.2.840.10008.5.1.4.1.1.481.3";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_RTBeamsTreatmentRecord = "1.2.840.10008.5.1.4.1.1.481.4";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_RTPlan = "1.2.840.10008.5.1.4.1.1.481.5";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_RTBrachyTreatmentRecord = "1.2.840.10008.5.1.4.1.1.481.6";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_RTTreatmentSummaryRecord = "1.2.840.10008.5.1.4.1.1.481.7";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_PatientRootQR_FIND = "1.2.840.10008.5.1.4.1.2.1.1";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_PatientRootQR_MOVE = "1.2.840.10008.5.1.4.1.2.1.2";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_PatientRootQR_GET = "1.2.840.10008.5.1.4.1.2.1.3";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_StudyRootQR_FIND = "1.2.840.10008.5.1.4.1.2.2.1";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_StudyRootQR_MOVE = "1.2.840.10008.5.1.4.1.2.2.2";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_StudyRootQR_GET = "1.2.840.10008.5.1.4.1.2.2.3";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_PatientStudyOnlyQR_FIND = "1.2.840.10008.5.1.4.1.2.3.1";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_PatientStudyOnlyQR_MOVE = "1.2.840.10008.5.1.4.1.2.3.2";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_PatientStudyOnlyQR_GET = "1.2.840.10008.5.1.4.1.2.3.3";
		[MarshalAs(UnmanagedType.LPStr)]
		public const String doSOP_ModalityWorklist_FIND = "1.2.840.10008.5.1.4.31";
	}
}
