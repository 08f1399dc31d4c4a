// Stand-in for the computer cars' controller asset (not its code): the same stand-in as
// RCCCarControllerV2, each computer car with its own top speed.
public class AIC : RCCCarControllerV2 {
}
