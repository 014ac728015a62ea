/*
 * Defines the callback that Controller.ScheduleOperation attaches to an Operation's OpCompletor.
 * It receives that Operation.
 */
namespace Jalvivex.A5.Driver.Operations {

    public delegate void OperationComplete_delegate(Operation op);
}
