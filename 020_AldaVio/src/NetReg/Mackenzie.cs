/*
 * A DevExpress validation rule that accepts a value only if it is a 34-character string passing a
 * chain of validator checks: correct format, one authority, one PlanStoreMajorDetails entry, six
 * sections and zero errors. The checks run in that order, and the first one that fails returns
 * false at once. The constructor's Initialize call has an empty body.
 */
namespace NetReg

{
    public partial class Mackenzie : DevExpress.XtraEditors.DXErrorProvider.ValidationRule

    {
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool Validate(

            System.Windows.Forms.Control control,

            object value

            )

        {

            if (value == null)

            {

                return false;

            }



            // Each call builds its own validator and initializes it with 690 before any check
            // runs.
            var validator = new NetRegulatorDetails.NetRegulatorValidator();

            validator.Initialize(690);

            // The cast throws for a non-null value that is not a string, rather than returning
            // false.
            string _value = (string)value;



            if (_value.Length != 34)

            {

                return false;

            }



            if (!validator.CheckCorrectNetRegFormat(_value))

            {

                return false;

            }



            if (validator.GetAuthorityCount(_value) != 1)

            {

                return false;

            }



            if (validator.PlanStoreMajorDetailsCount(_value) != 1)

            {

                return false;

            }



            if (validator.GetSectionCount(_value) != 6)

            {

                return false;

            }



            if (validator.GetErrorCount(_value) != 0)

            {

                return false;

            }



            return true;

        }



[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Mackenzie()

        {

            Initialize(this);

        }

    
        /// <summary>
        /// Proxy of the base constructor call.
        /// </summary>
        private static void Initialize(object b)
        {
        }

    }

}
