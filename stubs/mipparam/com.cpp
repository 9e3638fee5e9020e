// Stand-in for the native MIPPARAMLib COM server: BSTR and VARIANT handling, the list of display/raw
// pairs that the parameters and DisplayRawPairCollection share, the IEnumVARIANT of the
// collections, and CoCreateInstance, which Mono calls for every coclass of src/.
#include "com.h"
#include <cstdlib>

GUID Guid(const char *text)
{
    uint8_t b[16];
    for (int i = 0; i < 16; i++, text += 2)
    {
        if (*text == '-')
            text++;
        b[i] = std::stoi(std::string(text, 2), nullptr, 16);
    }
    GUID g = {uint32_t(b[0] << 24 | b[1] << 16 | b[2] << 8 | b[3]), uint16_t(b[4] << 8 | b[5]), uint16_t(b[6] << 8 | b[7])};
    memcpy(g.Data4, b + 8, 8);
    return g;
}

const GUID IID_IUnknown = Guid("00000000-0000-0000-C000-000000000046");
const GUID IID_IDispatch = Guid("00020400-0000-0000-C000-000000000046");
const GUID IID_IEnumVARIANT = Guid("00020404-0000-0000-C000-000000000046");
const GUID IID_IConnectionPointContainer = Guid("B196B284-BAB4-101A-B69C-00AA00341D07");
const GUID IID_IConnectionPoint = Guid("B196B286-BAB4-101A-B69C-00AA00341D07");
const GUID IID_IMipParameter = Guid("D8DA140B-EC14-4576-81CE-EF2C9339168F");
const GUID IID_IMipParamCtrl = Guid("1E0217B2-35B9-4475-84D4-A3AD99535910");
const GUID IID_IMipParameterEvents = Guid("FCD0177C-2038-49EA-A580-2B63FFAD6701");
const GUID IID_IMipParamEventSink = Guid("441590F0-07ED-4E5E-8A60-5B79F46A8EEC");

// The byte length sits in the 4 bytes before the characters; the block is malloc'd.
BSTR AllocBstr(const std::u16string &text)
{
    size_t bytes = text.size() * sizeof(char16_t);
    char *block = static_cast<char *>(malloc(4 + bytes + sizeof(char16_t)));
    *reinterpret_cast<uint32_t *>(block) = bytes;
    BSTR bstr = reinterpret_cast<BSTR>(block + 4);
    memcpy(bstr, text.c_str(), bytes + sizeof(char16_t));
    return bstr;
}

void FreeBstr(BSTR bstr)
{
    if (bstr)
        free(reinterpret_cast<char *>(bstr) - 4);
}

std::u16string BstrText(BSTR bstr)
{
    if (!bstr)
        return std::u16string();
    return std::u16string(bstr, reinterpret_cast<uint32_t *>(bstr)[-1] / sizeof(char16_t));
}

void VariantCopy(VARIANT *to, const VARIANT &from)
{
    *to = from;
    if (from.vt == VT_BSTR)
        to->bstrVal = AllocBstr(BstrText(from.bstrVal));
    else if ((from.vt == VT_DISPATCH || from.vt == VT_UNKNOWN) && from.punkVal)
        from.punkVal->AddRef();
}

void VariantClear(VARIANT *v)
{
    if (v->vt == VT_BSTR)
        FreeBstr(v->bstrVal);
    else if ((v->vt == VT_DISPATCH || v->vt == VT_UNKNOWN) && v->punkVal)
        v->punkVal->Release();
    v->vt = VT_EMPTY;
}

static bool Number(const VARIANT &v, long double *n)
{
    switch (v.vt)
    {
    case VT_I1: *n = v.cVal; return true;
    case VT_UI1: *n = v.bVal; return true;
    case VT_I2: *n = v.iVal; return true;
    case VT_UI2: *n = v.uiVal; return true;
    case VT_I4: case VT_INT: *n = v.lVal; return true;
    case VT_UI4: case VT_UINT: *n = v.ulVal; return true;
    case VT_I8: *n = v.llVal; return true;
    case VT_UI8: *n = v.ullVal; return true;
    case VT_R4: *n = v.fltVal; return true;
    case VT_R8: *n = v.dblVal; return true;
    default: return false;
    }
}

bool VariantEquals(const VARIANT &a, const VARIANT &b)
{
    long double x, y;
    if (Number(a, &x) && Number(b, &y))
        return x == y;
    if (a.vt != b.vt)
        return false;
    switch (a.vt)
    {
    case VT_BSTR: return BstrText(a.bstrVal) == BstrText(b.bstrVal);
    case VT_BOOL: return (a.boolVal != 0) == (b.boolVal != 0);
    case VT_DISPATCH: case VT_UNKNOWN: return a.punkVal == b.punkVal;
    default: return a.vt < VT_I2; // empty and null
    }
}

HRESULT Give(IUnknown *p, void **ppv)
{
    p->AddRef();
    *ppv = p;
    return S_OK;
}

void PairList::Add(const VARIANT &raw, const std::u16string &display)
{
    pairs.emplace_back(VARIANT(), display);
    VariantCopy(&pairs.back().first, raw);
}

void PairList::Clear()
{
    for (auto &pair : pairs)
        VariantClear(&pair.first);
    pairs.clear();
}

HRESULT PairList::IndexOfRaw(const VARIANT &raw, int *index) const
{
    if (pairs.empty())
        return E_ENUMSET_IS_EMPTY;
    for (size_t i = 0; i < pairs.size(); i++)
        if (VariantEquals(pairs[i].first, raw))
            return *index = i, S_OK;
    return E_NOT_IN_ENUMSET;
}

HRESULT PairList::RawAt(int index, VARIANT *result) const
{
    if (pairs.empty())
        return E_ENUMSET_IS_EMPTY;
    if (index < 0 || size_t(index) >= pairs.size())
        return E_NOT_IN_ENUMSET;
    VariantCopy(result, pairs[index].first);
    return S_OK;
}

HRESULT PairList::RawOfDisplay(BSTR display, VARIANT *result) const
{
    if (pairs.empty())
        return E_ENUMSET_IS_EMPTY;
    std::u16string text = BstrText(display);
    for (size_t i = 0; i < pairs.size(); i++)
        if (pairs[i].second == text)
            return RawAt(i, result);
    return E_NOT_IN_ENUMSET;
}

HRESULT PairList::DisplayOfRaw(const VARIANT &raw, BSTR *result) const
{
    int index;
    HRESULT hr = IndexOfRaw(raw, &index);
    if (hr == S_OK)
        *result = AllocBstr(pairs[index].second);
    return hr;
}

struct EnumVariant : Com<IEnumVARIANT>
{
    std::vector<VARIANT> values;
    size_t next = 0;

    ~EnumVariant()
    {
        for (auto &v : values)
            VariantClear(&v);
    }

    HRESULT QueryInterface(const GUID &riid, void **ppv) override
    {
        if (riid == IID_IUnknown || riid == IID_IEnumVARIANT)
            return Give(this, ppv);
        return E_NOINTERFACE;
    }

    HRESULT Next(ULONG celt, VARIANT *rgVar, ULONG *pCeltFetched) override
    {
        ULONG fetched = 0;
        for (; fetched < celt && next < values.size(); fetched++)
            VariantCopy(&rgVar[fetched], values[next++]);
        if (pCeltFetched)
            *pCeltFetched = fetched;
        return fetched == celt ? S_OK : S_FALSE;
    }
};

IUnknown *NewEnumVariant(const std::vector<VARIANT> &values)
{
    EnumVariant *e = new EnumVariant;
    e->values.resize(values.size());
    for (size_t i = 0; i < values.size(); i++)
        VariantCopy(&e->values[i], values[i]);
    return e;
}

extern "C" HRESULT CoCreateInstance(const GUID *rclsid, IUnknown *pUnkOuter, ULONG dwClsContext, const GUID *riid, void **ppv)
{
    static const struct
    {
        GUID clsid;
        IUnknown *(*create)();
    } classes[] = {
        {Guid("DA0B0532-9251-4B55-8A31-99C0D74715C6"), NewParameter},  // MipParameterClass
        {Guid("2239D112-807D-4E27-9376-25E65A63C3AF"), NewParameter},  // MipParamMemberClass
        {Guid("C94FAE8F-8C0F-462F-B228-E6BA3E554DB0"), NewParameter},  // MipParamCtrlClass
        {Guid("A5D5C970-1DF8-44A5-9B2A-E9E9428D17D7"), NewDisplayRawPairCollection},
        {Guid("A32147F2-F064-4F9B-84E4-4F844C74E1D2"), NewMipParameterCollection},
        {Guid("C791E5B5-9896-4B63-9226-813F5496D2C3"), NewVariantCollection},
        {Guid("A648AA76-BA8E-4CDA-999C-26A77346D0D8"), []() -> IUnknown * { return NewEventSink(); }},
        {Guid("DCFA1EA4-CAA7-4250-91E3-88D303EF30CA"), NewPropListCtrl},
        {Guid("0BE35203-8F91-11CE-9DE3-00AA004BB851"), NewStdFont},  // stdole's StdFontClass
    };
    *ppv = nullptr;
    if (pUnkOuter)
        return CLASS_E_NOAGGREGATION;
    for (auto &c : classes)
        if (c.clsid == *rclsid)
        {
            IUnknown *object = c.create();
            HRESULT hr = object->QueryInterface(*riid, ppv);
            object->Release();
            return hr;
        }
    return REGDB_E_CLASSNOTREG;
}
