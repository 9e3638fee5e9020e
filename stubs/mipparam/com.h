// Stand-in for the native MIPPARAMLib COM server, which can't be had on this machine: the COM
// basics that Mono's interop needs (IUnknown, IDispatch's slots, BSTR, VARIANT) and the interfaces
// of the type library, in the vtable order of src/. Built into libole32.so, which answers Mono's
// P/Invoke of CoCreateInstance.
#pragma once
#include <cstdint>
#include <cstring>
#include <string>
#include <vector>

typedef int32_t HRESULT;
typedef uint32_t ULONG;
typedef char16_t *BSTR;

const HRESULT S_OK = 0, S_FALSE = 1;
const HRESULT E_NOTIMPL = 0x80004001, E_NOINTERFACE = 0x80004002;
const HRESULT CLASS_E_NOAGGREGATION = 0x80040110, REGDB_E_CLASSNOTREG = 0x80040154;
const HRESULT CONNECT_E_NOCONNECTION = 0x80040200;
// EMIPPAR_ERROR
const HRESULT E_NOT_IN_ENUMSET = 0xE0020008, E_ENUMSET_IS_EMPTY = 0xE0020009;

struct GUID
{
    uint32_t Data1;
    uint16_t Data2, Data3;
    uint8_t Data4[8];
    bool operator==(const GUID &o) const { return memcmp(this, &o, sizeof o) == 0; }
};

// Parses "XXXXXXXX-XXXX-XXXX-XXXX-XXXXXXXXXXXX".
GUID Guid(const char *text);

extern const GUID IID_IUnknown, IID_IDispatch, IID_IConnectionPointContainer, IID_IConnectionPoint,
    IID_IMipParameter, IID_IMipParamCtrl, IID_IMipParameterEvents, IID_IMipParamEventSink,
    IID_IEnumVARIANT;

enum VARTYPE_ : uint16_t
{
    VT_EMPTY = 0, VT_I2 = 2, VT_I4 = 3, VT_R4 = 4, VT_R8 = 5, VT_BSTR = 8, VT_DISPATCH = 9,
    VT_BOOL = 11, VT_UNKNOWN = 13, VT_I1 = 16, VT_UI1, VT_UI2, VT_UI4, VT_I8, VT_UI8, VT_INT, VT_UINT
};

struct IUnknown;

// 24 bytes: the type, three reserved shorts, then the value at offset 8.
struct VARIANT
{
    uint16_t vt, reserved1, reserved2, reserved3;
    union
    {
        int8_t cVal;
        uint8_t bVal;
        int16_t iVal;
        uint16_t uiVal;
        int32_t lVal;
        uint32_t ulVal;
        int64_t llVal;
        uint64_t ullVal;
        float fltVal;
        double dblVal;
        int16_t boolVal;
        BSTR bstrVal;
        IUnknown *punkVal;
        void *record[2];
    };
};

BSTR AllocBstr(const std::u16string &text);
void FreeBstr(BSTR bstr);
std::u16string BstrText(BSTR bstr);
void VariantCopy(VARIANT *to, const VARIANT &from);
void VariantClear(VARIANT *v);
// Numbers equal by number whatever their width, strings by text, booleans by truth.
bool VariantEquals(const VARIANT &a, const VARIANT &b);

struct IUnknown
{
    virtual HRESULT QueryInterface(const GUID &riid, void **ppv) = 0;
    virtual ULONG AddRef() = 0;
    virtual ULONG Release() = 0;
};

// IDispatch's slots; late binding is not used here, so they are not implemented.
struct IDispatch : IUnknown
{
    virtual HRESULT GetTypeInfoCount(ULONG *) { return E_NOTIMPL; }
    virtual HRESULT GetTypeInfo(ULONG, ULONG, void **) { return E_NOTIMPL; }
    virtual HRESULT GetIDsOfNames(const GUID &, void *, ULONG, ULONG, void *) { return E_NOTIMPL; }
    virtual HRESULT Invoke(int32_t, const GUID &, ULONG, uint16_t, void *, void *, void *, void *) { return E_NOTIMPL; }
};

struct IEnumVARIANT : IUnknown
{
    virtual HRESULT Next(ULONG celt, VARIANT *rgVar, ULONG *pCeltFetched) = 0;
};

struct IConnectionPoint;

struct IConnectionPointContainer : IUnknown
{
    virtual HRESULT EnumConnectionPoints(void **) { return E_NOTIMPL; }
    virtual HRESULT FindConnectionPoint(const GUID &riid, IConnectionPoint **ppCP) = 0;
};

struct IConnectionPoint : IUnknown
{
    virtual HRESULT GetConnectionInterface(GUID *) { return E_NOTIMPL; }
    virtual HRESULT GetConnectionPointContainer(IConnectionPointContainer **) { return E_NOTIMPL; }
    virtual HRESULT Advise(IUnknown *pUnkSink, ULONG *pdwCookie) = 0;
    virtual HRESULT Unadvise(ULONG dwCookie) = 0;
};

struct IMipParameterEvents : IDispatch
{
    virtual HRESULT OnValueChanged() = 0;
    virtual HRESULT OnInfoChanged() = 0;
    virtual HRESULT Disconnect() = 0;
};

struct IMipParamEventSink : IMipParameterEvents
{
    virtual HRESULT Advise(IUnknown *piuSource, int hWnd, int uMsg, int wParam) = 0;
    virtual HRESULT UnAdvise() = 0;
    virtual HRESULT ResetValueChangedFlag() = 0;
    virtual HRESULT ResetInfoChangedFlag() = 0;
    virtual HRESULT Source(IUnknown **pVal) = 0;
};

// Also the layout of IMipParamCtrl, which lists the same members in the same order.
struct IMipParameter : IDispatch
{
    virtual HRESULT ClearParam() = 0;
    virtual HRESULT ConvertDisplayStringToRawValue(BSTR bstrDisplay, VARIANT *pResult) = 0;
    virtual HRESULT ConvertRawValueToDisplayString(VARIANT varValue, BSTR *pResult) = 0;
    virtual HRESULT EnumAdd(VARIANT varRawValue, BSTR bstrDisplayString) = 0;
    virtual HRESULT AdviseAsync(int hWnd, int uMsg, int wParam, IMipParamEventSink **pLink) = 0;
    virtual HRESULT Title(BSTR *pVal) = 0;
    virtual HRESULT ConvertRawValueToIndex(VARIANT varValue, int *pResult) = 0;
    virtual HRESULT ConvertIndexToRawValue(int iIndex, VARIANT *pResult) = 0;
};

// Reference counting for a class that implements the interfaces I...; it is deleted at count 0.
template <class... I>
struct Com : I...
{
    ULONG refs = 1;
    ULONG AddRef() override { return ++refs; }
    ULONG Release() override
    {
        ULONG left = --refs;
        if (left == 0)
            delete this;
        return left;
    }
    virtual ~Com() {}
};

// Hands out p as the interface asked for, counted.
HRESULT Give(IUnknown *p, void **ppv);

// The raw values of a parameter or a collection, each with its display string, in the order
// added; the conversions fail as the type library's EMIPPAR_ERROR says.
struct PairList
{
    std::vector<std::pair<VARIANT, std::u16string>> pairs;
    ~PairList() { Clear(); }
    void Add(const VARIANT &raw, const std::u16string &display);
    void Clear();
    HRESULT IndexOfRaw(const VARIANT &raw, int *index) const;
    HRESULT RawAt(int index, VARIANT *result) const;
    HRESULT RawOfDisplay(BSTR display, VARIANT *result) const;
    HRESULT DisplayOfRaw(const VARIANT &raw, BSTR *result) const;
};

// An IEnumVARIANT over copies of the values given.
IUnknown *NewEnumVariant(const std::vector<VARIANT> &values);

IUnknown *NewParameter();
IUnknown *NewDisplayRawPairCollection();
IUnknown *NewMipParameterCollection();
IUnknown *NewVariantCollection();
IMipParamEventSink *NewEventSink();
IUnknown *NewPropListCtrl();
IUnknown *NewStdFont();
