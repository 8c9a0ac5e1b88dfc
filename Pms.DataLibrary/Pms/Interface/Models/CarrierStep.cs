/*
 * Declares an empty carrier step model with only a parameterless constructor.
 */
namespace Pms.Interface.Models {
    public class CarrierStep {
        public CarrierStep() {
        }
    }
}
