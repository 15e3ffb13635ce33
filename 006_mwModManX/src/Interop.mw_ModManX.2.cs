using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace mw_ModManX
{

	#region Enumerated Values
	/// <summary>
	/// ENUM for algorithms used in model optimization
	/// </summary>
	[Guid("05E42210-600F-484F-8A82-A7B0D17DEC50")]
	public enum TFitMethod
	{
		/// <summary>
		/// These values cross into the native engine as plain integers, so each must keep its
		/// number; 1 is unused and must not be reassigned.
		/// </summary>
		ALGO_NONE = 0,
		ALGO_SIMPLEX = 2,
		ALGO_MARQUARDT = 3,
		ALGO_MARQNUM = 4,
	}
	/// <summary>
	/// define the trigger condition for events
	/// </summary>
	[Guid("6CD95556-AE31-4928-BB44-B4083BB12FB4")]
	public enum TDetectTrig
	{
		TRIG_NONE = 0,
		TRIG_DOWN = 1,
		TRIG_UP = 2,
		TRIG_BOTH = 3,
	}
	/// <summary>
	/// differential equation mode
	/// </summary>
	[Guid("05995366-C606-473D-B77E-5BE69D8B8B58")]
	public enum TEquType
	{
		EQU_NORM = 0,
		EQU_DIFF = 1,
		EQU_INIT = 2,
		EQU_ROOT = 3,
		EQY_RSUB = 4,
		EQU_EVNT = 5,
		EQU_AEVT = 6,
	}
	/// <summary>
	/// ENUM for error classification
	/// </summary>
	[Guid("94D2D9AC-FEC0-488F-B9C3-9E9CEB9466A3")]
	public enum TFitError
	{
		ERR_NONE = 0,
		ERR_UPPER_BOUND = 1,
		ERR_FORCED_ZERO = 2,
		ERR_LOWER_BOUND = 3,
		ERR_FUNC_FAILED = 4,
		ERR_NEG_VARIANCE = 5,
		ERR_HIGH_REL_ERR = 6,
		ERR_ELS_ENDPOINT = 7,
		ERR_BAYES_VARMOD = 8,
		/// <summary>
		/// Codes from 100 upward form a separate block from the 0 to 8 codes; keep new values out
		/// of both ranges.
		/// </summary>
		ERR_UNKNOWN = 100,
		ERR_INVALIDOP = 101,
		ERR_ZERODIVIDE = 102,
		ERR_OVERFLOW = 103,
		ERR_UNDERFLOW = 104,
		ERR_OBSMISSING = 105,
	}
	/// <summary>
	/// ENUM for the state of an optimization run
	/// </summary>
	[Guid("938E4435-DD97-4F94-8A8F-37A3A08902A5")]
	public enum TFitState
	{
		FIT_INIT = 0,
		FIT_START = 1,
		FIT_INTERRUPTED = 2,
		FIT_ABORTED = 3,
		FIT_READY = 4,
		FIT_BOUNDREACHED = 5,
	}
	/// <summary>
	/// step size algorithm in ODE solver
	/// </summary>
	[Guid("9835C4FB-B900-4204-95A4-302DEFC99EA8")]
	public enum TIntMethod
	{
		/// <summary>
		/// NOINT sits at 100, away from the solver step-size methods 0 to 2.
		/// </summary>
		RK4ADAPT = 0,
		RK4FIXED = 1,
		RK4MWP3X = 2,
		NOINT = 100,
	}
	/// <summary>
	/// ENUM for observation state
	/// </summary>
	[Guid("96F59A03-BA98-4D62-A8C3-D9401F8D9696")]
	public enum TObsState
	{
		OBS_VALID = 0,
		OBS_INVALID = 1,
	}
	/// <summary>
	/// ENUM for abjust weights
	/// </summary>
	[Guid("6629BC83-1F2A-49CB-99A2-72E7D40F96A0")]
	public enum TObsWeighting
	{
		/// <summary>
		/// YOBS is 1 and YCALC is 0; the engine reads the number, so declaration order here has no
		/// effect.
		/// </summary>
		WEIGHT_YOBS = 1,
		WEIGHT_YCALC = 0,
	}
	/// <summary>
	/// ENUM for parameter states
	/// </summary>
	[Guid("31BE7683-EB3C-4A1C-A370-2FBD01B1E1AF")]
	public enum TParState
	{
		PAR_FIXED = 0,
		PAR_FREE = 1,
	}
	/// <summary>
	/// ENUM of fitpredefunc repetition states
	/// </summary>
	[Guid("01D608EE-58FF-41B4-BAA0-317EAC669CCD")]
	public enum TPreFit
	{
		PREFIT_NEVER = 0,
		PREFIT_AUTO = 1,
		PREFIT_ALWAYS = 2,
	}
	[Guid("A548801D-02E6-42AF-9C7A-F70DE46A81FC")]
	public enum TPropValue
	{
		IDX_VAL = 0,
		IDX_LO = 1,
		IDX_HI = 2,
		IDX_AVE = 3,
		IDX_MED = 4,
		IDX_MDS = 5,
	}
	/// <summary>
	/// ENUM for the PRNG method
	/// </summary>
	[Guid("13EB2AEA-606C-4C17-ACC4-9F38EE8EE0B2")]
	public enum TRndMethod
	{
		RND_PROOST = 0,
		RND_KNUTH = 1,
	}
	/// <summary>
	/// ENUM for type of distribution
	/// </summary>
	[Guid("30F6F592-282A-4F48-B4CB-F3EC0B3AB72B")]
	public enum TSymDist
	{
		DIST_NORMAL = 0,
		DIST_LOG_NORMAL = 1,
	}
	/// <summary>
	/// ENUM for symbol types
	/// </summary>
	[Guid("8B0B9F11-E487-4E42-A659-D2C58BE87998")]
	public enum TSymType
	{
		SYM_EXT = 0,
		SYM_VAR = 1,
		sdVariable = 1,
		SYM_PAR = 2,
		SYM_TMP = 3,
		SYM_CON = 4,
		SYM_RST = 5,
		SYM_RTE = 6,
		SYM_DIF = 7,
		VAR_OBS = 8,
		VAR_DAT = 9,
		VAR_FIT = 10,
		VAR_PFT = 11,
		VAR_PRE = 12,
		VAR_INT = 13,
		VAR_INX = 14,
		/// <summary>
		/// SYM_ANY is -1 and serves as the "any type" default in the Observations lookups.
		/// </summary>
		SYM_ANY = -1,
	}
	/// <summary>
	/// ENUM for system variables
	/// </summary>
	[Guid("A36A5800-4D2D-43DF-8666-F49BA77A37EE")]
	public enum TSysVar
	{
		SYS_TSIM = 0,
		SYS_TEND = 1,
		SYS_TNUL = 2,
		SYS_TINT = 3,
		SYS_TDUR = 4,
		SYS_EVAL = 5,
	}
	/// <summary>
	/// ENUM for weighting method
	/// </summary>
	[Guid("402AC948-9CEB-41AA-B025-82681798CD68")]
	public enum TWeighting
	{
		/// <summary>
		/// USR_OBJ is -1 and USR_VAR is 0, sitting outside the 1 to 9 run of built-in methods, so
		/// code must not treat zero or negatives as "no weighting".
		/// </summary>
		USR_OBJ = -1,
		OLS_NONE = 1,
		OLS_LOG = 2,
		WLS_MOD1 = 3,
		WLS_MOD2 = 4,
		WLS_POLY = 5,
		ELS_MOD1 = 6,
		ELS_MOD2 = 7,
		ELS_MOD3 = 8,
		ELS_MOD4 = 9,
		USR_VAR = 0,
	}
	/// <summary>
	/// ENUM for variable bounding
	/// </summary>
	[Guid("CF507F80-4FA6-43E7-ACB0-C9CBA084EA93")]
	public enum TZeroBound
	{
		ZERO_APPROACH = 0,
		ZERO_CONVERT = 1,
	}
	/// <summary>
	/// stNone (-1, as SYM_ANY) stands for any symbol type.
	/// </summary>
	public enum TSymbolTypes
	{
		stNone = -1,
	}
	#endregion

	#region Coclass interfaces
	/// <summary>
	/// new XModMan() creates the managed model-manager stand-in named by CoClass.
	/// </summary>
	[ComImport]
	[Guid("0318E7BB-21AC-4F0E-B0F7-EDDE4256CF2C")]
	[CoClass(typeof(XModManClass))]
	public interface XModMan : IXModMan, IXModManEvents_Event { }
	public interface XModInfo : IXModInfo { }
	public interface XSymbol : IXSymbol { }
	public interface XSubModel : IXSubModel { }
	public interface XClsInfo : IXClsInfo { }
	public interface XObservation : IXObservation { }
	public interface XCorrelation : IXCorrelation { }
	#endregion
}
