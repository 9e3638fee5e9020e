// Stand-in for the native MIPPARAMLib COM server: DisplayRawPairCollectionClass,
// MipParameterCollectionClass and VariantCollectionClass.
#include "com.h"
#include <algorithm>

static const GUID IID_IDisplayRawPairCollection = Guid("7EBE373F-C40B-4833-B611-50FB9B747A36");
static const GUID IID_IMipParameterCollection = Guid("40C30447-F1A8-41D1-8039-B3FE3C37E27C");
static const GUID IID_IVariantCollection = Guid("F249F6E1-B27E-4F20-858F-FE362E0A4F2A");

struct IDisplayRawPairCollection : IDispatch
{
    virtual HRESULT GetEnumerator(IUnknown **pResult) = 0;
    virtual HRESULT Add(VARIANT varRawValue, BSTR bstrDisplayString) = 0;
    virtual HRESULT Clone(IDisplayRawPairCollection **pResult) = 0;
    virtual HRESULT ConvertDisplayStringToRawValue(BSTR bstrDisplay, VARIANT *pResult) = 0;
    virtual HRESULT ConvertRawValueToDisplayString(VARIANT *pvarValue, BSTR *pResult) = 0;
    virtual HRESULT LookupRawValue(VARIANT varRawValue, VARIANT *pResult) = 0;
    virtual HRESULT ConvertRawValueToIndex(VARIANT *pvarValue, int *pResult) = 0;
};

struct IMipParameterCollection : IDispatch
{
    virtual HRESULT GetEnumerator(IUnknown **pResult) = 0;
    virtual HRESULT Add(IMipParameter *varItem) = 0;
    virtual HRESULT Sort(int bAscending) = 0;
};

struct IVariantCollection : IDispatch
{
    virtual HRESULT GetEnumerator(IUnknown **pResult) = 0;
    virtual HRESULT Add(VARIANT varItem) = 0;
};

struct DisplayRawPairCollection : Com<IDisplayRawPairCollection>
{
    PairList list;

    HRESULT QueryInterface(const GUID &riid, void **ppv) override
    {
        if (riid == IID_IUnknown || riid == IID_IDispatch || riid == IID_IDisplayRawPairCollection)
            return Give(this, ppv);
        return E_NOINTERFACE;
    }

    HRESULT GetEnumerator(IUnknown **pResult) override
    {
        std::vector<VARIANT> raws;
        for (auto &pair : list.pairs)
            raws.push_back(pair.first);
        *pResult = NewEnumVariant(raws);
        return S_OK;
    }

    HRESULT Add(VARIANT varRawValue, BSTR bstrDisplayString) override
    {
        list.Add(varRawValue, BstrText(bstrDisplayString));
        return S_OK;
    }

    HRESULT Clone(IDisplayRawPairCollection **pResult) override
    {
        DisplayRawPairCollection *copy = new DisplayRawPairCollection;
        for (auto &pair : list.pairs)
            copy->list.Add(pair.first, pair.second);
        *pResult = copy;
        return S_OK;
    }

    HRESULT ConvertDisplayStringToRawValue(BSTR bstrDisplay, VARIANT *pResult) override
    {
        return list.RawOfDisplay(bstrDisplay, pResult);
    }

    HRESULT ConvertRawValueToDisplayString(VARIANT *pvarValue, BSTR *pResult) override
    {
        return list.DisplayOfRaw(*pvarValue, pResult);
    }

    HRESULT LookupRawValue(VARIANT varRawValue, VARIANT *pResult) override
    {
        int index;
        HRESULT hr = list.IndexOfRaw(varRawValue, &index);
        return hr == S_OK ? list.RawAt(index, pResult) : hr;
    }

    HRESULT ConvertRawValueToIndex(VARIANT *pvarValue, int *pResult) override
    {
        return list.IndexOfRaw(*pvarValue, pResult);
    }
};

struct MipParameterCollection : Com<IMipParameterCollection>
{
    std::vector<IMipParameter *> items;

    ~MipParameterCollection()
    {
        for (IMipParameter *item : items)
            item->Release();
    }

    HRESULT QueryInterface(const GUID &riid, void **ppv) override
    {
        if (riid == IID_IUnknown || riid == IID_IDispatch || riid == IID_IMipParameterCollection)
            return Give(this, ppv);
        return E_NOINTERFACE;
    }

    HRESULT GetEnumerator(IUnknown **pResult) override
    {
        std::vector<VARIANT> values(items.size());
        for (size_t i = 0; i < items.size(); i++)
        {
            values[i].vt = VT_DISPATCH;
            values[i].punkVal = items[i];
        }
        *pResult = NewEnumVariant(values);
        return S_OK;
    }

    HRESULT Add(IMipParameter *varItem) override
    {
        varItem->AddRef();
        items.push_back(varItem);
        return S_OK;
    }

    // Orders the parameters by title, keeping the order of equal titles.
    HRESULT Sort(int bAscending) override
    {
        std::vector<std::pair<std::u16string, IMipParameter *>> titled;
        for (IMipParameter *item : items)
        {
            BSTR title = nullptr;
            HRESULT hr = item->Title(&title);
            if (hr != S_OK)
                return hr;
            titled.emplace_back(BstrText(title), item);
            FreeBstr(title);
        }
        std::stable_sort(titled.begin(), titled.end(), [bAscending](const auto &a, const auto &b)
                         { return bAscending ? a.first < b.first : b.first < a.first; });
        for (size_t i = 0; i < items.size(); i++)
            items[i] = titled[i].second;
        return S_OK;
    }
};

struct VariantCollection : Com<IVariantCollection>
{
    std::vector<VARIANT> items;

    ~VariantCollection()
    {
        for (auto &item : items)
            VariantClear(&item);
    }

    HRESULT QueryInterface(const GUID &riid, void **ppv) override
    {
        if (riid == IID_IUnknown || riid == IID_IDispatch || riid == IID_IVariantCollection)
            return Give(this, ppv);
        return E_NOINTERFACE;
    }

    HRESULT GetEnumerator(IUnknown **pResult) override
    {
        *pResult = NewEnumVariant(items);
        return S_OK;
    }

    HRESULT Add(VARIANT varItem) override
    {
        items.emplace_back();
        VariantCopy(&items.back(), varItem);
        return S_OK;
    }
};

IUnknown *NewDisplayRawPairCollection()
{
    return new DisplayRawPairCollection;
}

IUnknown *NewMipParameterCollection()
{
    return new MipParameterCollection;
}

IUnknown *NewVariantCollection()
{
    return new VariantCollection;
}
