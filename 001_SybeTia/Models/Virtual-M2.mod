[GENERAL]
Resolution=97
[SIMULATION]
CalcMode=2
Duration=48
[OBJECTS]
Global		TGlobal
Pat		TPatient
Iinj		TInjection
Disp		TDispA1Adv
[LINKS]
Global		*
Pat		*
Iinj		Disp
[CONSTANTS]
Sys.Toff	01-01-2009 08:00
[VARIABLES]
Disp.C1		0		1
[PARAMETERS]
Disp.V1d	49			1		0.1		0
Disp.CLm	2		1		0.2		0
Disp.fr		0.5		1		0.1		0
[EVENTS]
01-01-2009 08:00	Iinj		500		0		12		4
