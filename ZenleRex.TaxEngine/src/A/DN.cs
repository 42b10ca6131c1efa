namespace A {
/// <summary>Whoever shows an e-file being written: YF ticks its progress through EK.</summary>
public interface DN {
void EK();
}
}
