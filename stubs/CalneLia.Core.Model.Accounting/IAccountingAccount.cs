// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
namespace CalneLia.Core.Model.Accounting
{
    public interface IAccountingAccount
    {
        string Code { get; }
        string Label { get; }
        bool IsTrading { get; }
        bool IsCollective { get; }
        bool Lettrable { get; set; }
        bool QuantitiesEnabled { get; }
        string GetCollectiveRangeFrom();
        string GetCollectiveRangeTo();
        string GetCollectiveAccountCode();
        string GetStringValue(string name);
        string GetCounterPart1();
        string GetCounterPart2();
        bool IsLockedAt(DateTime date);
        int FindLineIndex(Predicate<IAccountingLine> match);
        IAccountingLine GetLineAtIndex(int index);
        void RemoveLineAtIndex(int index);
        string GetLetteringNextLetter();
        IAccountingAccount BecomeCollective();
        void SetCollective(string collectiveAccountCode);
        void SetLibelle(string value);
        void SetLastName(string value);
        void SetFirstName(string value);
        void SetCompanyName(string value);
        void SetAddress1(string value);
        void SetAddress2(string value);
        void SetAddress3(string value);
        void SetZipCode(string value);
        void SetCity(string value);
        void SetEmail(string value);
        void SetSiren(string value);
        void SetSiret(string value);
    }
}
