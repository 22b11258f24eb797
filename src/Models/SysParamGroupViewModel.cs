/*
 * Turns a stored parameter group and its parameters into a flat form model. The group constructor
 * maps each SysParam through the Parameter constructor, which copies Id, name and value. It then
 * splits complex values into two digits and rounds integer-valued ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using DortaDor.Data;

namespace DortaDor.Models
{
    public class SysParamGroupViewModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public List<Parameter> Parameters { get; set; } = new List<Parameter>();

        public class Parameter
        {
            public Parameter() { }

            public Parameter(SysParam parameter)
            {
                Id = parameter.Id;
                Name = parameter.ParamName;
                Value = parameter.ParamValue;
                Type = parameter.IsComplex ? ParameterType.Complex : ParameterType.Simple;

                // A complex value is split into tens and units. For 37, truncating 37 / 10 gives 3
                // for ComplexValue1, and 37 % 10 gives 7 for ComplexValue2.
                if (parameter.IsComplex)
                {
                    ComplexValue1 = Convert.ToInt32(decimal.Truncate(parameter.ParamValue / 10));
                    ComplexValue2 = Convert.ToInt32(parameter.ParamValue % 10);
                }

                // Convert.ToInt32 rounds to the nearest integer, with ties going to the even
                // number, so 3.7 is stored back as 4 and 2.5 as 2.
                if (parameter.IsIntegerValue)
                {
                    Value = Convert.ToInt32(parameter.ParamValue);
                }
            }

            public int Id { get; set; }
            public string Name { get; set; }
            public decimal? Value { get; set; }
            public int? ComplexValue1 { get; set; }
            public int? ComplexValue2 { get; set; }
            public ParameterType Type { get; set; }
        }

        public SysParamGroupViewModel() { }
        public SysParamGroupViewModel(SysParamGroup group)
        {
            Name = group.GroupName;
            // When SysParams is null, Parameters becomes null and replaces the default empty list.
            Parameters = group.SysParams?.Select(parameter => new Parameter(parameter)).ToList();
        }
    }
}
