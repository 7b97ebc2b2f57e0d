// Stand-in for the broker's cash-transfer records: the bank directory, the fee rule, each client's transfer rights,
// beneficiaries and transfer orders (seeded from data/transfers.json, then kept in memory).
using System;
using System.Collections.Generic;

namespace Gateway
{
    public class TransferData
    {
        public TransferFee Fee { get; set; }
        public List<Bank> Banks { get; set; } = new List<Bank>();
        public List<Province> Provinces { get; set; } = new List<Province>();
        public List<TransferClient> Clients { get; set; } = new List<TransferClient>();
        public List<ErrorEntry> Errors { get; set; } = new List<ErrorEntry>();
    }

    /// <summary>A bank transfer costs Rate of the amount, at least Min and at most Max; a transfer inside the broker costs Internal.</summary>
    public class TransferFee
    {
        public decimal Rate { get; set; }
        public decimal Min { get; set; }
        public decimal Max { get; set; }
        public decimal Internal { get; set; }
        /// <summary>The broker's bank account the money leaves from.</summary>
        public string SenderBank { get; set; }
        public string Broker { get; set; }
    }

    public class Bank
    {
        public string BankCode { get; set; }
        public string NameVI { get; set; }
        public string NameEN { get; set; }
        public List<BankProvince> Provinces { get; set; } = new List<BankProvince>();

        public string Name(bool english) => english ? NameEN : NameVI;
    }

    public class BankProvince
    {
        public string CityCode { get; set; }
        public List<BankBranch> Branches { get; set; } = new List<BankBranch>();
    }

    public class BankBranch
    {
        public string ClearCode { get; set; }
        public string NameVI { get; set; }
        public string NameEN { get; set; }

        public string Name(bool english) => english ? NameEN : NameVI;
    }

    public class Province
    {
        public string CityCode { get; set; }
        public string NameVI { get; set; }
        public string NameEN { get; set; }

        public string Name(bool english) => english ? NameEN : NameVI;
    }

    /// <summary>
    /// NoLimit 1: the client may send to any account; 0: only to the beneficiaries and internal receivers registered
    /// with the broker, and may not change the beneficiary directory.
    /// </summary>
    public class TransferClient
    {
        public string ClientCode { get; set; }
        public int NoLimit { get; set; }
        /// <summary>Accounts at the broker the client may send to.</summary>
        public List<string> Receivers { get; set; } = new List<string>();
        public List<TransferTemplate> Templates { get; set; } = new List<TransferTemplate>();
        public List<TransferOrder> Orders { get; set; } = new List<TransferOrder>();
    }

    /// <summary>A beneficiary in the client's directory; Registered ones were set up at the broker and are read-only.</summary>
    public class TransferTemplate
    {
        public long TblId { get; set; }
        public string TempName { get; set; }
        public string AccountRcv { get; set; }
        public string AccountName { get; set; }
        public string BankRcvName { get; set; }
        public string ClearCode { get; set; }
        public bool Registered { get; set; }
        public DateTime Created { get; set; }
        public DateTime Updated { get; set; }
    }

    /// <summary>Status 1 pending (its amount and fee are held from the available cash), 4 cancelled.</summary>
    public class TransferOrder
    {
        public const int Pending = 1;
        public const int Cancelled = 4;

        public long TransId { get; set; }
        public DateTime Time { get; set; }
        public decimal Qty { get; set; }
        public decimal Fee { get; set; }
        public string ReceiverName { get; set; }
        public string ReceiverAcc { get; set; }
        public string BankRcv { get; set; }
        public string BankRcvAdd { get; set; }
        public string ClearCode { get; set; }
        public string TransInfo { get; set; }
        public int Status { get; set; }

        public decimal Held => Status == Pending ? Qty + Fee : 0;
    }
}
