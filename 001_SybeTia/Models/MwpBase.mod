[GENERAL]
Resolution=100
[SIMULATION]
Duration=24
