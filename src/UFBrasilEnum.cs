/*
 * Lists the Brazilian federative units by their two-letter codes, numbered 0 through 27. Each
 * member carries its full name in a Description attribute that reflection can read for display.
 */
using System.ComponentModel;

namespace NorreVio.Classes
{
    #region Estados do Brasil
    public enum UFBrasilEnum : int
    {
        /// <summary>
        /// The numbers are given explicitly, so a unit stored or serialized as an integer keeps its
        /// meaning only while these assignments stay unchanged.
        /// </summary>
        [Description("Acre")] AC = 0,
        [Description("Alagoas")] AL = 1,
        [Description("Amapá")] AP = 2,
        [Description("Amazonas")] AM = 3,
        [Description("Bahia")] BA = 4,
        [Description("Ceará")] CE = 5,
        [Description("Distrito Federal")] DF = 6,
        [Description("Espírito Santo")] ES = 7,
        [Description("Goiás")] GO = 8,
        [Description("Maranhão")] MA = 9,
        [Description("Mato Grosso")] MT = 10,
        [Description("Mato Grosso do Sul")] MS = 11,
        [Description("Minas Gerais")] MG = 12,
        [Description("Pará")] PA = 13,
        [Description("Paraíba")] PB = 14,
        [Description("Paraná")] PR = 15,
        [Description("Pernambuco")] PE = 16,
        [Description("Piauí")] PI = 17,
        [Description("Roraima")] RR = 18,
        [Description("Rondônia")] RO = 19,
        [Description("Rio de Janeiro")] RJ = 20,
        [Description("Rio Grande do Norte")] RN = 21,
        [Description("Rio Grande do Sul")] RS = 22,
        [Description("Santa Catarina")] SC = 23,
        [Description("São Paulo")] SP = 24,
        [Description("Sergipe")] SE = 25,
        [Description("Tocantins")] TO = 26,
        /// <summary>
        /// BR, value 27, names the federal level rather than a state or the federal district.
        /// </summary>
        [Description("Federal")] BR = 27
    }
    #endregion
}
