/*
 * Same scheme as SetCameraPropertyCommand, but it sends SetProperty for a runtime property named
 * at construction.
 */
using System.Globalization;
using Newtonsoft.Json;

namespace Jallavia.Breeze.Client.Core.Commands
{
    public class SetPropertyCommand : BreezeCommand
    {
        private readonly string _propertyName;
        private readonly object _value;

        public SetPropertyCommand(string propertyName, object value) : base("SetProperty")
        {
            _propertyName = propertyName;
            _value = value;
        }

        /// <summary>
        /// The value is always sent as a JSON string, and a null value formats as "". Example:
        /// ("Temperature", 20) gives ...,"Temperature":"20"}.
        /// </summary>
        public override string ToJson(bool indented = false) =>
            base.ToJson(indented).TrimEnd('}') + $",{JsonConvert.ToString(_propertyName)}:{JsonConvert.ToString(string.Format(CultureInfo.InvariantCulture, "{0}", _value))}}}";
    }
}
