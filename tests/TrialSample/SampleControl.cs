namespace TrialSample { public class SampleControl { } }
