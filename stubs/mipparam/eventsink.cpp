// Stand-in for the native MIPPARAMLib COM server: MipParamEventSinkClass, which links a parameter's
// events to dirty flags and a window message. The window system is a host that this machine lacks:
// PostMessage here writes one line with its four values to standard error.
#include "com.h"
#include <cstdio>

static void PostMessage(int hWnd, int uMsg, int wParam, int lParam)
{
    fprintf(stderr, "PostMessage hWnd=%d uMsg=%d wParam=%d lParam=%d\n", hWnd, uMsg, wParam, lParam);
}

enum EMIPPAR_EVENTDIRTYFLAG
{
    EMIPPAR_VALUECHANGED = 1,
    EMIPPAR_INFOCHANGED = 2,
    EMIPPAR_DISCONNECT = 3
};

struct EventSink : Com<IMipParamEventSink>
{
    IUnknown *source = nullptr;
    IConnectionPoint *connection = nullptr;
    ULONG cookie = 0;
    int hWnd = 0, uMsg = 0, wParam = 0;
    bool dirty[4] = {};

    ~EventSink() { UnAdvise(); }

    HRESULT QueryInterface(const GUID &riid, void **ppv) override
    {
        if (riid == IID_IUnknown || riid == IID_IDispatch || riid == IID_IMipParamEventSink || riid == IID_IMipParameterEvents)
            return Give(this, ppv);
        return E_NOINTERFACE;
    }

    // A flag that goes from clear to set posts the message, with the flag as lParam.
    void SetFlag(EMIPPAR_EVENTDIRTYFLAG flag)
    {
        if (dirty[flag])
            return;
        dirty[flag] = true;
        PostMessage(hWnd, uMsg, wParam, flag);
    }

    HRESULT OnValueChanged() override
    {
        SetFlag(EMIPPAR_VALUECHANGED);
        return S_OK;
    }

    HRESULT OnInfoChanged() override
    {
        SetFlag(EMIPPAR_INFOCHANGED);
        return S_OK;
    }

    HRESULT Disconnect() override
    {
        SetFlag(EMIPPAR_DISCONNECT);
        return UnAdvise();
    }

    HRESULT Advise(IUnknown *piuSource, int hWnd, int uMsg, int wParam) override
    {
        UnAdvise();
        IConnectionPointContainer *container;
        HRESULT hr = piuSource->QueryInterface(IID_IConnectionPointContainer, reinterpret_cast<void **>(&container));
        if (hr != S_OK)
            return hr;
        hr = container->FindConnectionPoint(IID_IMipParameterEvents, &connection);
        container->Release();
        if (hr == S_OK)
            hr = connection->Advise(static_cast<IMipParamEventSink *>(this), &cookie);
        if (hr != S_OK)
        {
            if (connection)
                connection->Release();
            connection = nullptr;
            return hr;
        }
        piuSource->AddRef();
        source = piuSource;
        this->hWnd = hWnd;
        this->uMsg = uMsg;
        this->wParam = wParam;
        return S_OK;
    }

    HRESULT UnAdvise() override
    {
        if (connection)
        {
            connection->Unadvise(cookie);
            connection->Release();
            connection = nullptr;
        }
        if (source)
            source->Release();
        source = nullptr;
        return S_OK;
    }

    HRESULT ResetValueChangedFlag() override
    {
        dirty[EMIPPAR_VALUECHANGED] = false;
        return S_OK;
    }

    HRESULT ResetInfoChangedFlag() override
    {
        dirty[EMIPPAR_INFOCHANGED] = false;
        return S_OK;
    }

    HRESULT Source(IUnknown **pVal) override
    {
        if (source)
            source->AddRef();
        *pVal = source;
        return S_OK;
    }
};

IMipParamEventSink *NewEventSink()
{
    return new EventSink;
}
