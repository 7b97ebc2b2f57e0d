// Stand-in for the broker's back office, cash transfers: the bank directory by language, the fee rule, each client's
// beneficiaries and transfer orders. A pending order holds its amount and fee out of the client's available cash
// (AvailableCash, which the reports read); cancelling it gives them back. Results are error codes, 0 on success.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Gateway
{
    public partial class Store
    {
        private TransferData _transfers = new TransferData();
        private long _nextTransferId = 1001;
        private long _nextTblId = 1;

        /// <summary>Adds an area's error texts to the trading error table (code 0), skipping codes it has.</summary>
        private void AddTradingErrors(IEnumerable<ErrorEntry> errors)
        {
            if (!Errors.TryGetValue("0", out var table))
            {
                Errors["0"] = table = new List<ErrorEntry>();
            }
            table.AddRange(errors.Where(e => table.All(t => t.ErrorCode != e.ErrorCode)));
        }

        /// <summary>Reads data/transfers.json and adds its error texts to the trading error table.</summary>
        public void LoadTransfers()
        {
            lock (_lock)
            {
                _transfers = Read<TransferData>("transfers");
                AddTradingErrors(_transfers.Errors);
                foreach (var template in _transfers.Clients.SelectMany(c => c.Templates))
                {
                    template.TblId = _nextTblId++;
                    template.Created = template.Updated = DateTime.Now;
                    template.BankRcvName ??= FindBranch(template.ClearCode, out var bank, out _) != null ? bank.NameVI : "";
                }
            }
        }

        public TransferFee TransferFeeRule => _transfers.Fee;

        /// <summary>Cash held by the client's pending transfers (amount plus fee).</summary>
        public decimal TransferHold(Client client)
        {
            lock (_lock)
            {
                return TransferClientOf(client).Orders.Sum(o => o.Held);
            }
        }

        /// <summary>The cash the client can use now: the balance less what open buy orders and pending transfers hold.</summary>
        public decimal AvailableCash(Client client)
        {
            lock (_lock)
            {
                return FreeCash(client) - TransferHold(client);
            }
        }

        public int NoLimit(Client client)
        {
            lock (_lock)
            {
                return TransferClientOf(client).NoLimit;
            }
        }

        public List<Bank> Banks => _transfers.Banks;

        public Province FindProvince(string cityCode)
        {
            return _transfers.Provinces.FirstOrDefault(p => p.CityCode == cityCode);
        }

        /// <summary>The branch of a clearing code, with its bank and city; null when unknown.</summary>
        public BankBranch FindBranch(string clearCode, out Bank bank, out string cityCode)
        {
            foreach (var b in _transfers.Banks)
            {
                foreach (var province in b.Provinces)
                {
                    var branch = province.Branches.FirstOrDefault(x => x.ClearCode == clearCode);
                    if (branch != null)
                    {
                        bank = b;
                        cityCode = province.CityCode;
                        return branch;
                    }
                }
            }
            bank = null;
            cityCode = null;
            return null;
        }

        /// <summary>The client holding an account at the broker, or null.</summary>
        public Client AccountHolder(string accountNo)
        {
            accountNo = (accountNo ?? "").Trim();
            return Clients.FirstOrDefault(c => c.Accounts.Any(a => string.Equals(a.AccountNo, accountNo, StringComparison.OrdinalIgnoreCase)));
        }

        /// <summary>Accounts at the broker the client may send to, with their holders.</summary>
        public List<(Account Account, Client Holder)> Receivers(Client client)
        {
            lock (_lock)
            {
                var receivers = new List<(Account, Client)>();
                foreach (var accountNo in TransferClientOf(client).Receivers)
                {
                    var holder = AccountHolder(accountNo);
                    if (holder != null)
                    {
                        receivers.Add((holder.Accounts.First(a => a.AccountNo == accountNo), holder));
                    }
                }
                return receivers;
            }
        }

        /// <summary>
        /// The fee of a transfer: Internal inside the broker (no clearing code and an account of the broker),
        /// else the bank rate within its minimum and maximum; -1 for a bank branch that does not exist.
        /// </summary>
        public decimal TransferFeeOf(decimal qty, string accountNo, string clearCode)
        {
            var fee = _transfers.Fee;
            if (string.IsNullOrWhiteSpace(clearCode) && AccountHolder(accountNo) != null)
            {
                return fee.Internal;
            }
            if (FindBranch(clearCode, out _, out _) == null)
            {
                return -1;
            }
            return Math.Min(fee.Max, Math.Max(fee.Min, Math.Round(qty * fee.Rate, 0, MidpointRounding.AwayFromZero)));
        }

        /// <summary>Same name when case, accents and spacing are ignored.</summary>
        public static bool SameName(string a, string b)
        {
            return Plain(a) == Plain(b);
        }

        private static string Plain(string name)
        {
            var text = (name ?? "").Replace('Đ', 'D').Replace('đ', 'd').Normalize(NormalizationForm.FormD);
            var plain = new StringBuilder();
            foreach (var c in text)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                {
                    plain.Append(char.ToUpperInvariant(c));
                }
            }
            return string.Join(" ", plain.ToString().Split(' ', StringSplitOptions.RemoveEmptyEntries));
        }

        public List<TransferTemplate> Templates(Client client)
        {
            lock (_lock)
            {
                return TransferClientOf(client).Templates.ToList();
            }
        }

        public int AddTemplate(Client client, string name, string accountRcv, string accountName, string bankRcvName, string clearCode, out long tblId)
        {
            lock (_lock)
            {
                tblId = 0;
                var owner = TransferClientOf(client);
                var error = CheckTemplate(owner, null, name, accountRcv, accountName, clearCode);
                if (error != 0)
                {
                    return error;
                }
                tblId = _nextTblId++;
                owner.Templates.Add(new TransferTemplate
                {
                    TblId = tblId,
                    TempName = name.Trim(),
                    AccountRcv = accountRcv.Trim(),
                    AccountName = accountName.Trim(),
                    BankRcvName = bankRcvName,
                    ClearCode = clearCode,
                    Created = DateTime.Now,
                    Updated = DateTime.Now
                });
                return 0;
            }
        }

        public int EditTemplate(Client client, long tblId, string name, string accountRcv, string accountName, string bankRcvName, string clearCode)
        {
            lock (_lock)
            {
                var owner = TransferClientOf(client);
                var template = owner.Templates.FirstOrDefault(t => t.TblId == tblId);
                if (template == null)
                {
                    return -3009;
                }
                var error = CheckTemplate(owner, template, name, accountRcv, accountName, clearCode);
                if (error != 0)
                {
                    return error;
                }
                template.TempName = name.Trim();
                template.AccountRcv = accountRcv.Trim();
                template.AccountName = accountName.Trim();
                template.BankRcvName = bankRcvName;
                template.ClearCode = clearCode;
                template.Updated = DateTime.Now;
                return 0;
            }
        }

        public int DeleteTemplate(Client client, long tblId)
        {
            lock (_lock)
            {
                var owner = TransferClientOf(client);
                var template = owner.Templates.FirstOrDefault(t => t.TblId == tblId);
                if (template == null)
                {
                    return -3009;
                }
                if (owner.NoLimit == 0 || template.Registered)
                {
                    return -3010;
                }
                owner.Templates.Remove(template);
                return 0;
            }
        }

        /// <summary>Everything filled in, a known branch, a name not used by another beneficiary; not for limited clients.</summary>
        private int CheckTemplate(TransferClient owner, TransferTemplate self, string name, string accountRcv, string accountName, string clearCode)
        {
            if (owner.NoLimit == 0 || self?.Registered == true)
            {
                return -3010;
            }
            if (string.IsNullOrWhiteSpace(name) || string.IsNullOrWhiteSpace(accountRcv) || string.IsNullOrWhiteSpace(accountName))
            {
                return -3008;
            }
            if (FindBranch(clearCode, out _, out _) == null)
            {
                return -3003;
            }
            if (owner.Templates.Any(t => t != self && SameName(t.TempName, name)))
            {
                return -3011;
            }
            return 0;
        }

        /// <summary>
        /// A transfer to a bank branch (clearCode) or to an account at the broker (no clearCode). Checks the trading
        /// password, the amount, the receiver (limited clients: only registered ones), the fee the app was quoted and
        /// the available cash; then keeps the order pending.
        /// </summary>
        public int PlaceTransfer(Session session, string tradingPassword, decimal qty, decimal fee, string receiverName, string receiverAcc,
            string bankRcv, string bankRcvAdd, string clearCode, string transInfo, out TransferOrder order)
        {
            lock (_lock)
            {
                order = null;
                var client = session.Client;
                var owner = TransferClientOf(client);
                if (tradingPassword != client.TradingPassword)
                {
                    return -1006;
                }
                if (qty <= 0)
                {
                    return -3002;
                }
                if (string.IsNullOrWhiteSpace(receiverName) || string.IsNullOrWhiteSpace(receiverAcc))
                {
                    return -3008;
                }
                receiverAcc = receiverAcc.Trim();
                var internalTransfer = string.IsNullOrWhiteSpace(clearCode);
                if (internalTransfer)
                {
                    var holder = AccountHolder(receiverAcc);
                    if (holder == null || (owner.NoLimit == 0 && !owner.Receivers.Contains(receiverAcc)))
                    {
                        return -3004;
                    }
                    if (!SameName(holder.ClientName, receiverName))
                    {
                        return -3012;
                    }
                    bankRcv = _transfers.Fee.Broker;
                    bankRcvAdd = "";
                }
                else
                {
                    if (FindBranch(clearCode, out var bank, out _) == null)
                    {
                        return -3003;
                    }
                    if (owner.NoLimit == 0 && !owner.Templates.Any(t => t.AccountRcv == receiverAcc && t.ClearCode == clearCode))
                    {
                        return -3004;
                    }
                    bankRcv = string.IsNullOrWhiteSpace(bankRcv) ? bank.NameVI : bankRcv;
                }
                if (fee != TransferFeeOf(qty, receiverAcc, clearCode))
                {
                    return -3007;
                }
                return Keep(client, qty, fee, receiverName.Trim(), receiverAcc, bankRcv, bankRcvAdd, clearCode, transInfo, out order);
            }
        }

        /// <summary>To the client's derivatives account: needs the EzFuture product; no fee.</summary>
        public int PlaceDerivativeTransfer(Session session, string tradingPassword, decimal qty, string transInfo, out TransferOrder order)
        {
            lock (_lock)
            {
                order = null;
                var client = session.Client;
                if (tradingPassword != client.TradingPassword)
                {
                    return -1006;
                }
                var future = client.Products.FirstOrDefault(p => p.product == "EzFuture")?.status;
                if (future != "4" && future != "5")
                {
                    return -2001;
                }
                if (qty <= 0)
                {
                    return -3002;
                }
                return Keep(client, qty, 0, client.ClientName, client.ClientCode, "Tài khoản phái sinh", "", "", transInfo, out order);
            }
        }

        private int Keep(Client client, decimal qty, decimal fee, string receiverName, string receiverAcc, string bankRcv, string bankRcvAdd,
            string clearCode, string transInfo, out TransferOrder order)
        {
            order = null;
            if (qty + fee > AvailableCash(client))
            {
                return -3001;
            }
            order = new TransferOrder
            {
                TransId = _nextTransferId++,
                Time = DateTime.Now,
                Qty = qty,
                Fee = fee,
                ReceiverName = receiverName,
                ReceiverAcc = receiverAcc,
                BankRcv = bankRcv,
                BankRcvAdd = bankRcvAdd,
                ClearCode = clearCode,
                TransInfo = transInfo ?? "",
                Status = TransferOrder.Pending
            };
            TransferClientOf(client).Orders.Add(order);
            return 0;
        }

        /// <summary>The client's orders placed between the two days (inclusive), newest first, at most limit.</summary>
        public List<TransferOrder> TransferOrders(Client client, DateTime from, DateTime to, int limit)
        {
            lock (_lock)
            {
                return TransferClientOf(client).Orders
                    .Where(o => o.Time.Date >= from.Date && o.Time.Date <= to.Date)
                    .OrderByDescending(o => o.Time).ThenByDescending(o => o.TransId)
                    .Take(limit > 0 ? limit : int.MaxValue)
                    .ToList();
            }
        }

        /// <summary>Only a pending order can be cancelled; its cash is no longer held.</summary>
        public int CancelTransfer(Client client, long transId)
        {
            lock (_lock)
            {
                var order = TransferClientOf(client).Orders.FirstOrDefault(o => o.TransId == transId);
                if (order == null)
                {
                    return -3005;
                }
                if (order.Status != TransferOrder.Pending)
                {
                    return -3006;
                }
                order.Status = TransferOrder.Cancelled;
                return 0;
            }
        }

        /// <summary>The client's transfer record; clients missing from the seed may send anywhere.</summary>
        private TransferClient TransferClientOf(Client client)
        {
            var owner = _transfers.Clients.FirstOrDefault(c => string.Equals(c.ClientCode, client.ClientCode, StringComparison.OrdinalIgnoreCase));
            if (owner == null)
            {
                owner = new TransferClient { ClientCode = client.ClientCode, NoLimit = 1 };
                _transfers.Clients.Add(owner);
            }
            return owner;
        }
    }
}
