/* Two products x and y: profit, then limits on labour, material and units. */
max: 143 x + 60 y;
labour: 120 x + 210 y <= 15000;
material: 110 x + 30 y <= 4000;
units: x + y <= 75;
