/*
 * Carries the result of one payer lookup: VAT number, unreliable status and the date it applies
 * from, payer name, address and bank accounts. The properties only store and return values, with
 * no checks.
 */
using System;
using System.Collections.Generic;

internal sealed class ReportInfo
{
    private string _c_vat_number;
    private string _c_unreliable_status;
    /// <summary>
    /// Holds DateTime.MinValue until a value is assigned.
    /// </summary>
    private DateTime _c_unreliable_since;
    /// <summary>
    /// Null until assigned; the setter keeps the caller's list reference, so later changes to that
    /// list show through here.
    /// </summary>
    private List<string> _c_bank_accounts;
    private string _c_payer_name;
    private string _c_address;

    public string VatNumber
    {
        get
        {
            return _c_vat_number;
        }
        set
        {
            _c_vat_number = value;
        }
    }

    public string UnreliableStatus
    {
        get
        {
            return _c_unreliable_status;
        }
        set
        {
            _c_unreliable_status = value;
        }
    }

    public DateTime UnreliableSince
    {
        get
        {
            return _c_unreliable_since;
        }
        set
        {
            _c_unreliable_since = value;
        }
    }

    public List<string> BankAccounts
    {
        get
        {
            return _c_bank_accounts;
        }
        set
        {
            _c_bank_accounts = value;
        }
    }

    public string PayerName
    {
        get
        {
            return _c_payer_name;
        }
        set
        {
            _c_payer_name = value;
        }
    }

    public string Address
    {
        get
        {
            return _c_address;
        }
        set
        {
            _c_address = value;
        }
    }
}
