// Stand-in for the native MIPPARAMLib COM server: the parameter (MipParameterClass,
// MipParamMemberClass and MipParamCtrlClass are this one class), with its list of allowed values
// and its connection point for IMipParameterEvents.
#include "com.h"

// Keeps the advised sinks by cookie. It does not hold the parameter, so the parameter's last
// release can happen while sinks are advised, and it stays callable after the parameter is gone.
struct ConnectionPoint : Com<IConnectionPoint>
{
    std::vector<std::pair<ULONG, IMipParameterEvents *>> sinks;
    ULONG lastCookie = 0;

    ~ConnectionPoint()
    {
        for (auto &sink : sinks)
            sink.second->Release();
    }

    HRESULT QueryInterface(const GUID &riid, void **ppv) override
    {
        if (riid == IID_IUnknown || riid == IID_IConnectionPoint)
            return Give(this, ppv);
        return E_NOINTERFACE;
    }

    HRESULT Advise(IUnknown *pUnkSink, ULONG *pdwCookie) override
    {
        IMipParameterEvents *sink;
        HRESULT hr = pUnkSink->QueryInterface(IID_IMipParameterEvents, reinterpret_cast<void **>(&sink));
        if (hr != S_OK)
            return hr;
        sinks.emplace_back(++lastCookie, sink);
        *pdwCookie = lastCookie;
        return S_OK;
    }

    HRESULT Unadvise(ULONG dwCookie) override
    {
        for (auto it = sinks.begin(); it != sinks.end(); ++it)
            if (it->first == dwCookie)
            {
                IMipParameterEvents *sink = it->second;
                sinks.erase(it);
                sink->Release();
                return S_OK;
            }
        return CONNECT_E_NOCONNECTION;
    }

    // Calls the event on every sink advised now; a sink may unadvise while it is called.
    void Fire(HRESULT (IMipParameterEvents::*event)())
    {
        std::vector<IMipParameterEvents *> now;
        for (auto &sink : sinks)
        {
            sink.second->AddRef();
            now.push_back(sink.second);
        }
        for (IMipParameterEvents *sink : now)
        {
            (sink->*event)();
            sink->Release();
        }
    }
};

struct Parameter : Com<IMipParameter, IConnectionPointContainer>
{
    PairList list;
    ConnectionPoint *events = new ConnectionPoint;

    HRESULT QueryInterface(const GUID &riid, void **ppv) override
    {
        if (riid == IID_IUnknown || riid == IID_IDispatch || riid == IID_IMipParameter || riid == IID_IMipParamCtrl)
            return Give(static_cast<IMipParameter *>(this), ppv);
        if (riid == IID_IConnectionPointContainer)
            return Give(static_cast<IConnectionPointContainer *>(this), ppv);
        return E_NOINTERFACE;
    }

    // At the last release, the sinks still advised hear Disconnect.
    ULONG Release() override
    {
        if (--refs)
            return refs;
        refs = 1;
        events->Fire(&IMipParameterEvents::Disconnect);
        events->Release();
        delete this;
        return 0;
    }

    HRESULT FindConnectionPoint(const GUID &riid, IConnectionPoint **ppCP) override
    {
        *ppCP = nullptr;
        if (!(riid == IID_IMipParameterEvents))
            return CONNECT_E_NOCONNECTION;
        return Give(events, reinterpret_cast<void **>(ppCP));
    }

    HRESULT ClearParam() override
    {
        list.Clear();
        events->Fire(&IMipParameterEvents::OnValueChanged);
        events->Fire(&IMipParameterEvents::OnInfoChanged);
        return S_OK;
    }

    HRESULT ConvertDisplayStringToRawValue(BSTR bstrDisplay, VARIANT *pResult) override
    {
        return list.RawOfDisplay(bstrDisplay, pResult);
    }

    HRESULT ConvertRawValueToDisplayString(VARIANT varValue, BSTR *pResult) override
    {
        return list.DisplayOfRaw(varValue, pResult);
    }

    HRESULT EnumAdd(VARIANT varRawValue, BSTR bstrDisplayString) override
    {
        list.Add(varRawValue, BstrText(bstrDisplayString));
        events->Fire(&IMipParameterEvents::OnInfoChanged);
        return S_OK;
    }

    // Creates a sink when the caller hands none, and advises the link to this parameter.
    HRESULT AdviseAsync(int hWnd, int uMsg, int wParam, IMipParamEventSink **pLink) override
    {
        if (!*pLink)
            *pLink = NewEventSink();
        return (*pLink)->Advise(static_cast<IMipParameter *>(this), hWnd, uMsg, wParam);
    }

    // No member sets a title, so a parameter's title stays empty.
    HRESULT Title(BSTR *pVal) override
    {
        *pVal = AllocBstr(u"");
        return S_OK;
    }

    HRESULT ConvertRawValueToIndex(VARIANT varValue, int *pResult) override
    {
        return list.IndexOfRaw(varValue, pResult);
    }

    HRESULT ConvertIndexToRawValue(int iIndex, VARIANT *pResult) override
    {
        return list.RawAt(iIndex, pResult);
    }
};

IUnknown *NewParameter()
{
    return static_cast<IMipParameter *>(new Parameter);
}
