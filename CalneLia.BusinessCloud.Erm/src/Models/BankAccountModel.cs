/*
 * Read-only snapshot of a bank account, copied field by field from the infrastructure
 * BankAccounts4 object. Because the setters are private, From is the only place shown where the
 * values get set.
 */
using System;
using CalneLia.BusinessCloud.Erm.Infrastructure;

namespace CalneLia.BusinessCloud.Erm.Models
{
	public class BankAccountModel
	{
		public Guid Id { get; private set; }
		public string Name { get; private set; }
		public string AccountNumber { get; private set; }
		public string BicSwift { get; private set; }
		public string BranchCode { get; private set; }
		public string Iban { get; private set; }

		internal static BankAccountModel From(BankAccounts4 bankAccount)
			=> new BankAccountModel()
			{
				Id = bankAccount.Id,
				Name = bankAccount.Name,
				AccountNumber = bankAccount.AccountNumber,
				BicSwift = bankAccount.BicSwift,
				BranchCode = bankAccount.BranchCode,
				Iban = bankAccount.Iban
			};
	}
}
