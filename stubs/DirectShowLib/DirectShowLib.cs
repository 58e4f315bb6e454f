// Stand-in for the DirectShowLib interop library (not served on NuGet): the DirectShow interfaces,
// enums and helpers that src/Cutana/DirectShow.cs calls, as plain managed types. The objects
// behind them are the stand-in graph and filters of FilterGraph.cs.
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace DirectShowLib
{
    public enum EventCode
    {
        Complete = 0x01
    }

    public enum PinDirection
    {
        Input,
        Output
    }

    [Flags]
    public enum WindowStyle
    {
        ClipChildren = 0x02000000,
        ClipSiblings = 0x04000000,
        Child = 0x40000000
    }

    public enum OABool
    {
        False = 0,
        True = -1
    }

    [Flags]
    public enum AMSeekingSeekingFlags
    {
        NoPositioning = 0,
        AbsolutePositioning = 1
    }

    public class DsLong
    {
        private readonly long _value;

        public DsLong(long value)
        {
            _value = value;
        }

        public static implicit operator DsLong(long value)
        {
            return new DsLong(value);
        }

        public static implicit operator long(DsLong value)
        {
            return value._value;
        }
    }

    public class AMMediaType
    {
    }

    public struct FilterInfo
    {
        public string achName;
        public IFilterGraph pGraph;
    }

    public interface IReferenceClock
    {
    }

    public interface IPin
    {
    }

    public interface IMediaSample
    {
        int IsSyncPoint();
    }

    public interface ISampleGrabberCB
    {
        int SampleCB(double SampleTime, IMediaSample pSample);
        int BufferCB(double SampleTime, IntPtr pBuffer, int BufferLen);
    }

    public interface IBaseFilter
    {
        int QueryFilterInfo(out FilterInfo pInfo);
    }

    public interface ISampleGrabber
    {
        int SetOneShot(bool OneShot);
        int SetBufferSamples(bool BufferThem);
        int SetCallback(ISampleGrabberCB pCallback, int WhichMethodToCallback);
    }

    public interface IEnumFilters
    {
        int Next(int cFilters, IBaseFilter[] ppFilter, IntPtr pcFetched);
    }

    public interface IFilterGraph
    {
        int AddFilter(IBaseFilter pFilter, string pName);
        int RemoveFilter(IBaseFilter pFilter);
        int EnumFilters(out IEnumFilters ppEnum);
        int ConnectDirect(IPin ppinOut, IPin ppinIn, AMMediaType pmt);
        int Disconnect(IPin ppin);
    }

    public interface IGraphBuilder : IFilterGraph
    {
        int RenderFile(string lpcwstrFile, string lpcwstrPlayList);
        int Abort();
    }

    public interface IMediaControl
    {
        int Run();
        int Pause();
        int Stop();
    }

    public interface IMediaEventEx
    {
        int GetEvent(out EventCode lEventCode, out IntPtr lParam1, out IntPtr lParam2, int msTimeout);
        int WaitForCompletion(int msTimeout, out EventCode pEvCode);
        int FreeEventParams(EventCode lEvCode, IntPtr lParam1, IntPtr lParam2);
    }

    public interface IMediaPosition
    {
    }

    public interface IMediaSeeking
    {
        int GetDuration(out long pDuration);
        int GetCurrentPosition(out long pCurrent);
        int SetPositions(DsLong pCurrent, AMSeekingSeekingFlags dwCurrentFlags, DsLong pStop, AMSeekingSeekingFlags dwStopFlags);
    }

    public interface IMediaFilter
    {
        int SetSyncSource(IReferenceClock pClock);
    }

    public interface IBasicAudio
    {
        int put_Volume(int lVolume);
        int get_Volume(out int plVolume);
    }

    public interface IVideoWindow
    {
        int put_WindowStyle(WindowStyle WindowStyle);
        int put_Visible(OABool Visible);
        int put_Owner(IntPtr Owner);
        int SetWindowPosition(int Left, int Top, int Width, int Height);
    }

    public static class FilterCategory
    {
        public static readonly Guid LegacyAmFilterCategory = new Guid("083863F1-70DE-11d0-BD40-00A0C911CE86");
    }

    public static class DsError
    {
        public static void ThrowExceptionForHR(int hr)
        {
            if (hr < 0)
            {
                // Any negative HRESULT becomes a plain COMException whose message is only the code
                // in hex, whereas DirectShowLib puts DirectShow's error text for that code in the
                // message.
                throw new COMException("DirectShow error 0x" + hr.ToString("X8"), hr);
            }
        }
    }

    public static class DsFindPin
    {
        public static IPin ByDirection(IBaseFilter vSource, PinDirection vDir, int iIndex)
        {
            Filter filter = vSource as Filter;
            // Only index 0 on a Filter object yields a pin in this stub, and any other index or
            // filter type gives null. The library instead enumerates the filter's pins and returns
            // the iIndex-th pin of that direction.
            return filter != null && iIndex == 0 ? filter.Pin(vDir) : null;
        }
    }

    public class DsDevice
    {
        public string Name { get; private set; }
        public IMoniker Mon { get; private set; }

        private DsDevice(string name)
        {
            Name = name;
            Mon = new FilterMoniker(name);
        }

        public static DsDevice[] GetDevicesOfCat(Guid FilterCategory)
        {
            // This stub returns a fixed list: two devices for the legacy filter category and none
            // for any other category. DsDevice instead enumerates the devices actually registered
            // in the category.
            if (FilterCategory != DirectShowLib.FilterCategory.LegacyAmFilterCategory)
            {
                return new DsDevice[0];
            }
            return new[] { new DsDevice("SampleGrabber"), new DsDevice("Null Renderer") };
        }
    }

    internal class FilterMoniker : IMoniker
    {
        private readonly string _name;

        public FilterMoniker(string name)
        {
            _name = name;
        }

        public void BindToObject(IBindCtx pbc, IMoniker pmkToLeft, ref Guid riidResult, out object ppvResult)
        {
            // The bind context and requested interface are ignored here, and a new managed object
            // is returned. Every other IMoniker member throws NotSupportedException in this stub,
            // unlike a system device moniker.
            ppvResult = _name == "SampleGrabber" ? new SampleGrabber() : new Filter(_name);
        }

        public void GetDisplayName(IBindCtx pbc, IMoniker pmkToLeft, out string ppszDisplayName) { throw new NotSupportedException(); }
        public void GetClassID(out Guid pClassID) { throw new NotSupportedException(); }
        public int IsDirty() { throw new NotSupportedException(); }
        public void Load(IStream pStm) { throw new NotSupportedException(); }
        public void Save(IStream pStm, bool fClearDirty) { throw new NotSupportedException(); }
        public void GetSizeMax(out long pcbSize) { throw new NotSupportedException(); }
        public void BindToStorage(IBindCtx pbc, IMoniker pmkToLeft, ref Guid riid, out object ppvObj) { throw new NotSupportedException(); }
        public void Reduce(IBindCtx pbc, int dwReduceHowFar, ref IMoniker ppmkToLeft, out IMoniker ppmkReduced) { throw new NotSupportedException(); }
        public void ComposeWith(IMoniker pmkRight, bool fOnlyIfNotGeneric, out IMoniker ppmkComposite) { throw new NotSupportedException(); }
        public void Enum(bool fForward, out IEnumMoniker ppenumMoniker) { throw new NotSupportedException(); }
        public int IsEqual(IMoniker pmkOtherMoniker) { throw new NotSupportedException(); }
        public void Hash(out int pdwHash) { throw new NotSupportedException(); }
        public int IsRunning(IBindCtx pbc, IMoniker pmkToLeft, IMoniker pmkNewlyRunning) { throw new NotSupportedException(); }
        public void GetTimeOfLastChange(IBindCtx pbc, IMoniker pmkToLeft, out System.Runtime.InteropServices.ComTypes.FILETIME pFileTime) { throw new NotSupportedException(); }
        public void Inverse(out IMoniker ppmk) { throw new NotSupportedException(); }
        public void CommonPrefixWith(IMoniker pmkOther, out IMoniker ppmkPrefix) { throw new NotSupportedException(); }
        public void RelativePathTo(IMoniker pmkOther, out IMoniker ppmkRelPath) { throw new NotSupportedException(); }
        public void ParseDisplayName(IBindCtx pbc, IMoniker pmkToLeft, string pszDisplayName, out int pchEaten, out IMoniker ppmkOut) { throw new NotSupportedException(); }
        public int IsSystemMoniker(out int pdwMksys) { throw new NotSupportedException(); }
    }
}
