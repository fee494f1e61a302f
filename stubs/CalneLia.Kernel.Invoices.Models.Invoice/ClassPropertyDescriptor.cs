// Stand-in for the maker's CalneLia.Kernel.Invoices library: only the members this project calls.
using System;

namespace CalneLia.Kernel.Invoices.Models.Invoice
{
    /// <summary>Describes a property of the invoice model for the invoice designer.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ClassPropertyDescriptor : Attribute
    {
        private readonly string name;
        private readonly string intitule;
        private readonly EnumPropertyMoney propertyMoney;
        private readonly EnumTableLine tableLine;

        public ClassPropertyDescriptor(string name = null, string intitule = null, EnumPropertyMoney propertyMoney = EnumPropertyMoney.PasMonnaie, EnumTableLine tableLine = EnumTableLine.PasLigneDeTableau)
        {
            this.name = name;
            this.intitule = intitule;
            this.propertyMoney = propertyMoney;
            this.tableLine = tableLine;
        }

        public string GetName() => this.name;

        public string GetIntitule() => this.intitule;

        public EnumPropertyMoney GetPropertyMoney() => this.propertyMoney;

        public EnumTableLine GetTableLine() => this.tableLine;
    }
}
