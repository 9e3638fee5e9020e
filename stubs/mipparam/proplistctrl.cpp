// Stand-in for the native MIPPARAMLib COM server: MipPropListCtrlClass, which keeps the font that
// it is handed. Its drawing is a renderer that this machine lacks and is not rebuilt. Also the
// standard font of stdole (StdFontClass), which Mono creates through CoCreateInstance too: a COM
// object that answers for IFontDisp, with none of its properties, since no caller here reads them.
#include "com.h"

static const GUID IID_IMipPropListCtrl = Guid("83D5985A-E646-41BC-9CE1-AEE8BEDD35B2");
static const GUID IID_IFontDisp = Guid("BEF6E003-A874-101A-8BBA-00AA00300CAB");

struct IMipPropListCtrl : IDispatch
{
    virtual HRESULT let_Font(IDispatch *ppFont) = 0;
};

struct PropListCtrl : Com<IMipPropListCtrl>
{
    IDispatch *font = nullptr;

    ~PropListCtrl() { let_Font(nullptr); }

    HRESULT QueryInterface(const GUID &riid, void **ppv) override
    {
        if (riid == IID_IUnknown || riid == IID_IDispatch || riid == IID_IMipPropListCtrl)
            return Give(this, ppv);
        return E_NOINTERFACE;
    }

    HRESULT let_Font(IDispatch *ppFont) override
    {
        if (ppFont)
            ppFont->AddRef();
        if (font)
            font->Release();
        font = ppFont;
        return S_OK;
    }
};

struct StdFont : Com<IDispatch>
{
    HRESULT QueryInterface(const GUID &riid, void **ppv) override
    {
        if (riid == IID_IUnknown || riid == IID_IDispatch || riid == IID_IFontDisp)
            return Give(this, ppv);
        return E_NOINTERFACE;
    }
};

IUnknown *NewPropListCtrl()
{
    return new PropListCtrl;
}

IUnknown *NewStdFont()
{
    return new StdFont;
}
